namespace NorbeZa.Clinic
{
  using System;
  using System.CodeDom.Compiler;
  using System.Collections;
  using System.ComponentModel;
  using System.ComponentModel.Design;
  using System.Data;
  using System.Diagnostics;
  using System.IO;
  using System.Runtime.Serialization;
  using System.Xml;
  using System.Xml.Schema;
  using System.Xml.Serialization;

  /// <summary>
  /// Типизированный набор данных расписания сотрудников
  /// </summary>
  [Serializable]
  [DesignerCategory("code")]
  [ToolboxItem(true)]
  [XmlSchemaProvider("GetTypedDataSetSchema")]
  [XmlRoot("dtsWorkerSchedule")]
  [HelpKeyword("vs.data.DataSet")]
  public class dtsWorkerSchedule : DataSet
  {
    private WORKER_SCHEDULEDataTable tableWORKER_SCHEDULE;

    private SchemaSerializationMode _schemaSerializationMode = SchemaSerializationMode.IncludeSchema;

    [DebuggerNonUserCode]
    public dtsWorkerSchedule()
    {
      this.BeginInit();
      this.InitClass();
      CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
      base.Tables.CollectionChanged += schemaChangedHandler;
      base.Relations.CollectionChanged += schemaChangedHandler;
      this.EndInit();
    }

    [DebuggerNonUserCode]
    protected dtsWorkerSchedule(SerializationInfo info, StreamingContext context)
      : base(info, context, false)
    {
      if (this.IsBinarySerialized(info, context))
      {
        this.InitVars(false);
        CollectionChangeEventHandler schemaChangedHandler1 = new CollectionChangeEventHandler(this.SchemaChanged);
        this.Tables.CollectionChanged += schemaChangedHandler1;
        this.Relations.CollectionChanged += schemaChangedHandler1;
        return;
      }
      string strSchema = (string)info.GetValue("XmlSchema", typeof(string));
      if (this.DetermineSchemaSerializationMode(info, context) == SchemaSerializationMode.IncludeSchema)
      {
        DataSet ds = new DataSet();
        ds.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
        if (ds.Tables["WORKER_SCHEDULE"] != null)
        {
          base.Tables.Add(new WORKER_SCHEDULEDataTable(ds.Tables["WORKER_SCHEDULE"]));
        }
        this.DataSetName = ds.DataSetName;
        this.Prefix = ds.Prefix;
        this.Namespace = ds.Namespace;
        this.Locale = ds.Locale;
        this.CaseSensitive = ds.CaseSensitive;
        this.EnforceConstraints = ds.EnforceConstraints;
        this.Merge(ds, false, MissingSchemaAction.Add);
        this.InitVars();
      }
      else
      {
        this.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
      }
      this.GetSerializationData(info, context);
      CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
      base.Tables.CollectionChanged += schemaChangedHandler;
      this.Relations.CollectionChanged += schemaChangedHandler;
    }

    [DebuggerNonUserCode]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public WORKER_SCHEDULEDataTable WORKER_SCHEDULE
    {
      get
      {
        return this.tableWORKER_SCHEDULE;
      }
    }

    [DebuggerNonUserCode]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public override SchemaSerializationMode SchemaSerializationMode
    {
      get
      {
        return this._schemaSerializationMode;
      }
      set
      {
        this._schemaSerializationMode = value;
      }
    }

    [DebuggerNonUserCode]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new DataTableCollection Tables
    {
      get
      {
        return base.Tables;
      }
    }

    [DebuggerNonUserCode]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new DataRelationCollection Relations
    {
      get
      {
        return base.Relations;
      }
    }

    [DebuggerNonUserCode]
    protected override void InitializeDerivedDataSet()
    {
      this.BeginInit();
      this.InitClass();
      this.EndInit();
    }

    [DebuggerNonUserCode]
    public override DataSet Clone()
    {
      dtsWorkerSchedule cln = (dtsWorkerSchedule)base.Clone();
      cln.InitVars();
      cln.SchemaSerializationMode = this.SchemaSerializationMode;
      return cln;
    }

    [DebuggerNonUserCode]
    protected override bool ShouldSerializeTables()
    {
      return false;
    }

    [DebuggerNonUserCode]
    protected override bool ShouldSerializeRelations()
    {
      return false;
    }

    [DebuggerNonUserCode]
    protected override void ReadXmlSerializable(XmlReader reader)
    {
      if (this.DetermineSchemaSerializationMode(reader) == SchemaSerializationMode.IncludeSchema)
      {
        this.Reset();
        DataSet ds = new DataSet();
        ds.ReadXml(reader);
        if (ds.Tables["WORKER_SCHEDULE"] != null)
        {
          base.Tables.Add(new WORKER_SCHEDULEDataTable(ds.Tables["WORKER_SCHEDULE"]));
        }
        this.DataSetName = ds.DataSetName;
        this.Prefix = ds.Prefix;
        this.Namespace = ds.Namespace;
        this.Locale = ds.Locale;
        this.CaseSensitive = ds.CaseSensitive;
        this.EnforceConstraints = ds.EnforceConstraints;
        this.Merge(ds, false, MissingSchemaAction.Add);
        this.InitVars();
        return;
      }
      this.ReadXml(reader);
      this.InitVars();
    }

    [DebuggerNonUserCode]
    protected override XmlSchema GetSchemaSerializable()
    {
      MemoryStream stream = new MemoryStream();
      this.WriteXmlSchema(new XmlTextWriter(stream, null));
      stream.Position = 0;
      return XmlSchema.Read(new XmlTextReader(stream), null);
    }

    [DebuggerNonUserCode]
    internal void InitVars()
    {
      this.InitVars(true);
    }

    [DebuggerNonUserCode]
    internal void InitVars(bool initTable)
    {
      this.tableWORKER_SCHEDULE = (WORKER_SCHEDULEDataTable)base.Tables["WORKER_SCHEDULE"];
      if (initTable && this.tableWORKER_SCHEDULE != null)
      {
        this.tableWORKER_SCHEDULE.InitVars();
      }
    }

    [DebuggerNonUserCode]
    private void InitClass()
    {
      this.DataSetName = "dtsWorkerSchedule";
      this.Prefix = "";
      this.Namespace = "http://tempuri.org/dtsWorkerSchedule.xsd";
      this.EnforceConstraints = true;
      this.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
      this.tableWORKER_SCHEDULE = new WORKER_SCHEDULEDataTable();
      base.Tables.Add(this.tableWORKER_SCHEDULE);
    }

    [DebuggerNonUserCode]
    private bool ShouldSerializeWORKER_SCHEDULE()
    {
      return false;
    }

    [DebuggerNonUserCode]
    private void SchemaChanged(object sender, CollectionChangeEventArgs e)
    {
      if (e.Action == CollectionChangeAction.Remove)
      {
        this.InitVars();
      }
    }

    [DebuggerNonUserCode]
    public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs)
    {
      dtsWorkerSchedule ds = new dtsWorkerSchedule();
      XmlSchemaComplexType type = new XmlSchemaComplexType();
      XmlSchemaSequence sequence = new XmlSchemaSequence();
      XmlSchemaAny any = new XmlSchemaAny();
      any.Namespace = ds.Namespace;
      sequence.Items.Add(any);
      type.Particle = sequence;
      XmlSchema dsSchema = ds.GetSchemaSerializable();
      if (xs.Contains(dsSchema.TargetNamespace))
      {
        MemoryStream s1 = new MemoryStream();
        MemoryStream s2 = new MemoryStream();
        try
        {
          XmlSchema schema = null;
          dsSchema.Write(s1);
          IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator();
          while (schemas.MoveNext())
          {
            schema = (XmlSchema)schemas.Current;
            s2.SetLength(0);
            schema.Write(s2);
            if (s1.Length == s2.Length)
            {
              s1.Position = 0;
              s2.Position = 0;
              while (s1.Position != s1.Length && s1.ReadByte() == s2.ReadByte())
              {
              }
              if (s1.Position == s1.Length)
              {
                return type;
              }
            }
          }
        }
        finally
        {
          if (s1 != null)
          {
            s1.Close();
          }
          if (s2 != null)
          {
            s2.Close();
          }
        }
      }
      xs.Add(dsSchema);
      return type;
    }

    /// <summary>
    /// Строка расписания сотрудника
    /// </summary>
    public class WORKER_SCHEDULERow : DataRow
    {
      private WORKER_SCHEDULEDataTable tableWORKER_SCHEDULE;

      /// <summary>
      /// Подробная информация о записи расписания: филиал, кабинет, комментарий и услуга
      /// </summary>
      public string DetailInformation
      {
        get
        {
          string result = "";
          if (!this.IsNull("BRA_DISPLAY_NAME"))
          {
            result = this.BRA_DISPLAY_NAME + ".";
          }
          if (!this.IsNull("CAB_NAME"))
          {
            result = result + "\nКабинет: " + this.CAB_NAME + " (" + this.CAB_NUMBER.ToString() + ")";
          }
          if (!this.IsNull("WORK_SCHED_COMMENT"))
          {
            result = result + ".\n" + this.WORK_SCHED_COMMENT;
          }
          if (!this.IsNull("SERV_NAME"))
          {
            result = result + ".\n" + this.SERV_NAME;
          }
          return result;
        }
      }

      [DebuggerNonUserCode]
      internal WORKER_SCHEDULERow(DataRowBuilder rb)
        : base(rb)
      {
        this.tableWORKER_SCHEDULE = (WORKER_SCHEDULEDataTable)this.Table;
      }

      [DebuggerNonUserCode]
      public int WORK_SCHED_ID
      {
        get
        {
          return (int)this[this.tableWORKER_SCHEDULE.WORK_SCHED_IDColumn];
        }
        set
        {
          this[this.tableWORKER_SCHEDULE.WORK_SCHED_IDColumn] = value;
        }
      }

      [DebuggerNonUserCode]
      public int SERV_ID
      {
        get
        {
          try
          {
            return (int)this[this.tableWORKER_SCHEDULE.SERV_IDColumn];
          }
          catch (InvalidCastException e)
          {
            throw new StrongTypingException("The value for column 'SERV_ID' in table 'WORKER_SCHEDULE' is DBNull.", e);
          }
        }
        set
        {
          this[this.tableWORKER_SCHEDULE.SERV_IDColumn] = value;
        }
      }

      [DebuggerNonUserCode]
      public int WORK_ID
      {
        get
        {
          try
          {
            return (int)this[this.tableWORKER_SCHEDULE.WORK_IDColumn];
          }
          catch (InvalidCastException e)
          {
            throw new StrongTypingException("The value for column 'WORK_ID' in table 'WORKER_SCHEDULE' is DBNull.", e);
          }
        }
        set
        {
          this[this.tableWORKER_SCHEDULE.WORK_IDColumn] = value;
        }
      }

      [DebuggerNonUserCode]
      public DateTime WORK_SCHED_BEGIN
      {
        get
        {
          try
          {
            return (DateTime)this[this.tableWORKER_SCHEDULE.WORK_SCHED_BEGINColumn];
          }
          catch (InvalidCastException e)
          {
            throw new StrongTypingException("The value for column 'WORK_SCHED_BEGIN' in table 'WORKER_SCHEDULE' is DBNull.", e);
          }
        }
        set
        {
          this[this.tableWORKER_SCHEDULE.WORK_SCHED_BEGINColumn] = value;
        }
      }

      [DebuggerNonUserCode]
      public DateTime WORK_SCHED_END
      {
        get
        {
          try
          {
            return (DateTime)this[this.tableWORKER_SCHEDULE.WORK_SCHED_ENDColumn];
          }
          catch (InvalidCastException e)
          {
            throw new StrongTypingException("The value for column 'WORK_SCHED_END' in table 'WORKER_SCHEDULE' is DBNull.", e);
          }
        }
        set
        {
          this[this.tableWORKER_SCHEDULE.WORK_SCHED_ENDColumn] = value;
        }
      }

      [DebuggerNonUserCode]
      public DateTime WORK_SCHED_DATE
      {
        get
        {
          try
          {
            return (DateTime)this[this.tableWORKER_SCHEDULE.WORK_SCHED_DATEColumn];
          }
          catch (InvalidCastException e)
          {
            throw new StrongTypingException("The value for column 'WORK_SCHED_DATE' in table 'WORKER_SCHEDULE' is DBNull.", e);
          }
        }
        set
        {
          this[this.tableWORKER_SCHEDULE.WORK_SCHED_DATEColumn] = value;
        }
      }

      [DebuggerNonUserCode]
      public string WORK_SCHED_COMMENT
      {
        get
        {
          try
          {
            return (string)this[this.tableWORKER_SCHEDULE.WORK_SCHED_COMMENTColumn];
          }
          catch (InvalidCastException e)
          {
            throw new StrongTypingException("The value for column 'WORK_SCHED_COMMENT' in table 'WORKER_SCHEDULE' is DBNull.", e);
          }
        }
        set
        {
          this[this.tableWORKER_SCHEDULE.WORK_SCHED_COMMENTColumn] = value;
        }
      }

      [DebuggerNonUserCode]
      public string SERV_NAME
      {
        get
        {
          try
          {
            return (string)this[this.tableWORKER_SCHEDULE.SERV_NAMEColumn];
          }
          catch (InvalidCastException e)
          {
            throw new StrongTypingException("The value for column 'SERV_NAME' in table 'WORKER_SCHEDULE' is DBNull.", e);
          }
        }
        set
        {
          this[this.tableWORKER_SCHEDULE.SERV_NAMEColumn] = value;
        }
      }

      [DebuggerNonUserCode]
      public int BRA_ID
      {
        get
        {
          try
          {
            return (int)this[this.tableWORKER_SCHEDULE.BRA_IDColumn];
          }
          catch (InvalidCastException e)
          {
            throw new StrongTypingException("The value for column 'BRA_ID' in table 'WORKER_SCHEDULE' is DBNull.", e);
          }
        }
        set
        {
          this[this.tableWORKER_SCHEDULE.BRA_IDColumn] = value;
        }
      }

      [DebuggerNonUserCode]
      public int CAB_ID
      {
        get
        {
          try
          {
            return (int)this[this.tableWORKER_SCHEDULE.CAB_IDColumn];
          }
          catch (InvalidCastException e)
          {
            throw new StrongTypingException("The value for column 'CAB_ID' in table 'WORKER_SCHEDULE' is DBNull.", e);
          }
        }
        set
        {
          this[this.tableWORKER_SCHEDULE.CAB_IDColumn] = value;
        }
      }

      [DebuggerNonUserCode]
      public string CAB_NAME
      {
        get
        {
          try
          {
            return (string)this[this.tableWORKER_SCHEDULE.CAB_NAMEColumn];
          }
          catch (InvalidCastException e)
          {
            throw new StrongTypingException("The value for column 'CAB_NAME' in table 'WORKER_SCHEDULE' is DBNull.", e);
          }
        }
        set
        {
          this[this.tableWORKER_SCHEDULE.CAB_NAMEColumn] = value;
        }
      }

      [DebuggerNonUserCode]
      public string CAB_NUMBER
      {
        get
        {
          try
          {
            return (string)this[this.tableWORKER_SCHEDULE.CAB_NUMBERColumn];
          }
          catch (InvalidCastException e)
          {
            throw new StrongTypingException("The value for column 'CAB_NUMBER' in table 'WORKER_SCHEDULE' is DBNull.", e);
          }
        }
        set
        {
          this[this.tableWORKER_SCHEDULE.CAB_NUMBERColumn] = value;
        }
      }

      [DebuggerNonUserCode]
      public string BRA_NAME
      {
        get
        {
          return (string)this[this.tableWORKER_SCHEDULE.BRA_NAMEColumn];
        }
        set
        {
          this[this.tableWORKER_SCHEDULE.BRA_NAMEColumn] = value;
        }
      }

      [DebuggerNonUserCode]
      public string BRA_DISPLAY_NAME
      {
        get
        {
          try
          {
            return (string)this[this.tableWORKER_SCHEDULE.BRA_DISPLAY_NAMEColumn];
          }
          catch (InvalidCastException e)
          {
            throw new StrongTypingException("The value for column 'BRA_DISPLAY_NAME' in table 'WORKER_SCHEDULE' is DBNull.", e);
          }
        }
        set
        {
          this[this.tableWORKER_SCHEDULE.BRA_DISPLAY_NAMEColumn] = value;
        }
      }

      [DebuggerNonUserCode]
      public bool IsSERV_IDNull()
      {
        return this.IsNull(this.tableWORKER_SCHEDULE.SERV_IDColumn);
      }

      [DebuggerNonUserCode]
      public void SetSERV_IDNull()
      {
        this[this.tableWORKER_SCHEDULE.SERV_IDColumn] = Convert.DBNull;
      }

      [DebuggerNonUserCode]
      public bool IsWORK_IDNull()
      {
        return this.IsNull(this.tableWORKER_SCHEDULE.WORK_IDColumn);
      }

      [DebuggerNonUserCode]
      public void SetWORK_IDNull()
      {
        this[this.tableWORKER_SCHEDULE.WORK_IDColumn] = Convert.DBNull;
      }

      [DebuggerNonUserCode]
      public bool IsWORK_SCHED_BEGINNull()
      {
        return this.IsNull(this.tableWORKER_SCHEDULE.WORK_SCHED_BEGINColumn);
      }

      [DebuggerNonUserCode]
      public void SetWORK_SCHED_BEGINNull()
      {
        this[this.tableWORKER_SCHEDULE.WORK_SCHED_BEGINColumn] = Convert.DBNull;
      }

      [DebuggerNonUserCode]
      public bool IsWORK_SCHED_ENDNull()
      {
        return this.IsNull(this.tableWORKER_SCHEDULE.WORK_SCHED_ENDColumn);
      }

      [DebuggerNonUserCode]
      public void SetWORK_SCHED_ENDNull()
      {
        this[this.tableWORKER_SCHEDULE.WORK_SCHED_ENDColumn] = Convert.DBNull;
      }

      [DebuggerNonUserCode]
      public bool IsWORK_SCHED_DATENull()
      {
        return this.IsNull(this.tableWORKER_SCHEDULE.WORK_SCHED_DATEColumn);
      }

      [DebuggerNonUserCode]
      public void SetWORK_SCHED_DATENull()
      {
        this[this.tableWORKER_SCHEDULE.WORK_SCHED_DATEColumn] = Convert.DBNull;
      }

      [DebuggerNonUserCode]
      public bool IsWORK_SCHED_COMMENTNull()
      {
        return this.IsNull(this.tableWORKER_SCHEDULE.WORK_SCHED_COMMENTColumn);
      }

      [DebuggerNonUserCode]
      public void SetWORK_SCHED_COMMENTNull()
      {
        this[this.tableWORKER_SCHEDULE.WORK_SCHED_COMMENTColumn] = Convert.DBNull;
      }

      [DebuggerNonUserCode]
      public bool IsSERV_NAMENull()
      {
        return this.IsNull(this.tableWORKER_SCHEDULE.SERV_NAMEColumn);
      }

      [DebuggerNonUserCode]
      public void SetSERV_NAMENull()
      {
        this[this.tableWORKER_SCHEDULE.SERV_NAMEColumn] = Convert.DBNull;
      }

      [DebuggerNonUserCode]
      public bool IsBRA_IDNull()
      {
        return this.IsNull(this.tableWORKER_SCHEDULE.BRA_IDColumn);
      }

      [DebuggerNonUserCode]
      public void SetBRA_IDNull()
      {
        this[this.tableWORKER_SCHEDULE.BRA_IDColumn] = Convert.DBNull;
      }

      [DebuggerNonUserCode]
      public bool IsCAB_IDNull()
      {
        return this.IsNull(this.tableWORKER_SCHEDULE.CAB_IDColumn);
      }

      [DebuggerNonUserCode]
      public void SetCAB_IDNull()
      {
        this[this.tableWORKER_SCHEDULE.CAB_IDColumn] = Convert.DBNull;
      }

      [DebuggerNonUserCode]
      public bool IsCAB_NAMENull()
      {
        return this.IsNull(this.tableWORKER_SCHEDULE.CAB_NAMEColumn);
      }

      [DebuggerNonUserCode]
      public void SetCAB_NAMENull()
      {
        this[this.tableWORKER_SCHEDULE.CAB_NAMEColumn] = Convert.DBNull;
      }

      [DebuggerNonUserCode]
      public bool IsCAB_NUMBERNull()
      {
        return this.IsNull(this.tableWORKER_SCHEDULE.CAB_NUMBERColumn);
      }

      [DebuggerNonUserCode]
      public void SetCAB_NUMBERNull()
      {
        this[this.tableWORKER_SCHEDULE.CAB_NUMBERColumn] = Convert.DBNull;
      }

      [DebuggerNonUserCode]
      public bool IsBRA_DISPLAY_NAMENull()
      {
        return this.IsNull(this.tableWORKER_SCHEDULE.BRA_DISPLAY_NAMEColumn);
      }

      [DebuggerNonUserCode]
      public void SetBRA_DISPLAY_NAMENull()
      {
        this[this.tableWORKER_SCHEDULE.BRA_DISPLAY_NAMEColumn] = Convert.DBNull;
      }
    }

    /// <summary>
    /// Таблица расписания сотрудников
    /// </summary>
    [Serializable]
    [XmlSchemaProvider("GetTypedTableSchema")]
    public class WORKER_SCHEDULEDataTable : TypedTableBase<WORKER_SCHEDULERow>
    {
      private DataColumn columnWORK_SCHED_ID;
      private DataColumn columnSERV_ID;
      private DataColumn columnWORK_ID;
      private DataColumn columnWORK_SCHED_BEGIN;
      private DataColumn columnWORK_SCHED_END;
      private DataColumn columnWORK_SCHED_DATE;
      private DataColumn columnWORK_SCHED_COMMENT;
      private DataColumn columnSERV_NAME;
      private DataColumn columnBRA_ID;
      private DataColumn columnCAB_ID;
      private DataColumn columnCAB_NAME;
      private DataColumn columnCAB_NUMBER;
      private DataColumn columnBRA_NAME;
      private DataColumn columnBRA_DISPLAY_NAME;

      [DebuggerNonUserCode]
      public WORKER_SCHEDULEDataTable()
      {
        this.TableName = "WORKER_SCHEDULE";
        this.BeginInit();
        this.InitClass();
        this.EndInit();
      }

      [DebuggerNonUserCode]
      internal WORKER_SCHEDULEDataTable(DataTable table)
      {
        this.TableName = table.TableName;
        if (table.CaseSensitive != table.DataSet.CaseSensitive)
        {
          this.CaseSensitive = table.CaseSensitive;
        }
        if (table.Locale.ToString() != table.DataSet.Locale.ToString())
        {
          this.Locale = table.Locale;
        }
        if (table.Namespace != table.DataSet.Namespace)
        {
          this.Namespace = table.Namespace;
        }
        this.Prefix = table.Prefix;
        this.MinimumCapacity = table.MinimumCapacity;
      }

      [DebuggerNonUserCode]
      protected WORKER_SCHEDULEDataTable(SerializationInfo info, StreamingContext context)
        : base(info, context)
      {
        this.InitVars();
      }

      [DebuggerNonUserCode]
      public DataColumn WORK_SCHED_IDColumn
      {
        get
        {
          return this.columnWORK_SCHED_ID;
        }
      }

      [DebuggerNonUserCode]
      public DataColumn SERV_IDColumn
      {
        get
        {
          return this.columnSERV_ID;
        }
      }

      [DebuggerNonUserCode]
      public DataColumn WORK_IDColumn
      {
        get
        {
          return this.columnWORK_ID;
        }
      }

      [DebuggerNonUserCode]
      public DataColumn WORK_SCHED_BEGINColumn
      {
        get
        {
          return this.columnWORK_SCHED_BEGIN;
        }
      }

      [DebuggerNonUserCode]
      public DataColumn WORK_SCHED_ENDColumn
      {
        get
        {
          return this.columnWORK_SCHED_END;
        }
      }

      [DebuggerNonUserCode]
      public DataColumn WORK_SCHED_DATEColumn
      {
        get
        {
          return this.columnWORK_SCHED_DATE;
        }
      }

      [DebuggerNonUserCode]
      public DataColumn WORK_SCHED_COMMENTColumn
      {
        get
        {
          return this.columnWORK_SCHED_COMMENT;
        }
      }

      [DebuggerNonUserCode]
      public DataColumn SERV_NAMEColumn
      {
        get
        {
          return this.columnSERV_NAME;
        }
      }

      [DebuggerNonUserCode]
      public DataColumn BRA_IDColumn
      {
        get
        {
          return this.columnBRA_ID;
        }
      }

      [DebuggerNonUserCode]
      public DataColumn CAB_IDColumn
      {
        get
        {
          return this.columnCAB_ID;
        }
      }

      [DebuggerNonUserCode]
      public DataColumn CAB_NAMEColumn
      {
        get
        {
          return this.columnCAB_NAME;
        }
      }

      [DebuggerNonUserCode]
      public DataColumn CAB_NUMBERColumn
      {
        get
        {
          return this.columnCAB_NUMBER;
        }
      }

      [DebuggerNonUserCode]
      public DataColumn BRA_NAMEColumn
      {
        get
        {
          return this.columnBRA_NAME;
        }
      }

      [DebuggerNonUserCode]
      public DataColumn BRA_DISPLAY_NAMEColumn
      {
        get
        {
          return this.columnBRA_DISPLAY_NAME;
        }
      }

      [DebuggerNonUserCode]
      [Browsable(false)]
      public int Count
      {
        get
        {
          return this.Rows.Count;
        }
      }

      [DebuggerNonUserCode]
      public WORKER_SCHEDULERow this[int index]
      {
        get
        {
          return (WORKER_SCHEDULERow)this.Rows[index];
        }
      }

      public event WORKER_SCHEDULERowChangeEventHandler WORKER_SCHEDULERowChanging;

      public event WORKER_SCHEDULERowChangeEventHandler WORKER_SCHEDULERowChanged;

      public event WORKER_SCHEDULERowChangeEventHandler WORKER_SCHEDULERowDeleting;

      public event WORKER_SCHEDULERowChangeEventHandler WORKER_SCHEDULERowDeleted;

      [DebuggerNonUserCode]
      public void AddWORKER_SCHEDULERow(WORKER_SCHEDULERow row)
      {
        this.Rows.Add(row);
      }

      [DebuggerNonUserCode]
      public WORKER_SCHEDULERow AddWORKER_SCHEDULERow(int SERV_ID, int WORK_ID, DateTime WORK_SCHED_BEGIN, DateTime WORK_SCHED_END, DateTime WORK_SCHED_DATE, string WORK_SCHED_COMMENT, string SERV_NAME, int BRA_ID, int CAB_ID, string CAB_NAME, string CAB_NUMBER, string BRA_NAME, string BRA_DISPLAY_NAME)
      {
        WORKER_SCHEDULERow rowWORKER_SCHEDULERow = (WORKER_SCHEDULERow)this.NewRow();
        object[] columnValuesArray = new object[]
        {
          null,
          SERV_ID,
          WORK_ID,
          WORK_SCHED_BEGIN,
          WORK_SCHED_END,
          WORK_SCHED_DATE,
          WORK_SCHED_COMMENT,
          SERV_NAME,
          BRA_ID,
          CAB_ID,
          CAB_NAME,
          CAB_NUMBER,
          BRA_NAME,
          BRA_DISPLAY_NAME
        };
        rowWORKER_SCHEDULERow.ItemArray = columnValuesArray;
        this.Rows.Add(rowWORKER_SCHEDULERow);
        return rowWORKER_SCHEDULERow;
      }

      [DebuggerNonUserCode]
      public WORKER_SCHEDULERow FindByWORK_SCHED_ID(int WORK_SCHED_ID)
      {
        return (WORKER_SCHEDULERow)this.Rows.Find(new object[] { WORK_SCHED_ID });
      }

      [DebuggerNonUserCode]
      public override DataTable Clone()
      {
        WORKER_SCHEDULEDataTable cln = (WORKER_SCHEDULEDataTable)base.Clone();
        cln.InitVars();
        return cln;
      }

      [DebuggerNonUserCode]
      protected override DataTable CreateInstance()
      {
        return new WORKER_SCHEDULEDataTable();
      }

      [DebuggerNonUserCode]
      internal void InitVars()
      {
        this.columnWORK_SCHED_ID = this.Columns["WORK_SCHED_ID"];
        this.columnSERV_ID = this.Columns["SERV_ID"];
        this.columnWORK_ID = this.Columns["WORK_ID"];
        this.columnWORK_SCHED_BEGIN = this.Columns["WORK_SCHED_BEGIN"];
        this.columnWORK_SCHED_END = this.Columns["WORK_SCHED_END"];
        this.columnWORK_SCHED_DATE = this.Columns["WORK_SCHED_DATE"];
        this.columnWORK_SCHED_COMMENT = this.Columns["WORK_SCHED_COMMENT"];
        this.columnSERV_NAME = this.Columns["SERV_NAME"];
        this.columnBRA_ID = this.Columns["BRA_ID"];
        this.columnCAB_ID = this.Columns["CAB_ID"];
        this.columnCAB_NAME = this.Columns["CAB_NAME"];
        this.columnCAB_NUMBER = this.Columns["CAB_NUMBER"];
        this.columnBRA_NAME = this.Columns["BRA_NAME"];
        this.columnBRA_DISPLAY_NAME = this.Columns["BRA_DISPLAY_NAME"];
      }

      [DebuggerNonUserCode]
      private void InitClass()
      {
        this.columnWORK_SCHED_ID = new DataColumn("WORK_SCHED_ID", typeof(int), null, MappingType.Element);
        this.Columns.Add(this.columnWORK_SCHED_ID);
        this.columnSERV_ID = new DataColumn("SERV_ID", typeof(int), null, MappingType.Element);
        this.Columns.Add(this.columnSERV_ID);
        this.columnWORK_ID = new DataColumn("WORK_ID", typeof(int), null, MappingType.Element);
        this.Columns.Add(this.columnWORK_ID);
        this.columnWORK_SCHED_BEGIN = new DataColumn("WORK_SCHED_BEGIN", typeof(DateTime), null, MappingType.Element);
        this.Columns.Add(this.columnWORK_SCHED_BEGIN);
        this.columnWORK_SCHED_END = new DataColumn("WORK_SCHED_END", typeof(DateTime), null, MappingType.Element);
        this.Columns.Add(this.columnWORK_SCHED_END);
        this.columnWORK_SCHED_DATE = new DataColumn("WORK_SCHED_DATE", typeof(DateTime), null, MappingType.Element);
        this.Columns.Add(this.columnWORK_SCHED_DATE);
        this.columnWORK_SCHED_COMMENT = new DataColumn("WORK_SCHED_COMMENT", typeof(string), null, MappingType.Element);
        this.Columns.Add(this.columnWORK_SCHED_COMMENT);
        this.columnSERV_NAME = new DataColumn("SERV_NAME", typeof(string), null, MappingType.Element);
        this.Columns.Add(this.columnSERV_NAME);
        this.columnBRA_ID = new DataColumn("BRA_ID", typeof(int), null, MappingType.Element);
        this.Columns.Add(this.columnBRA_ID);
        this.columnCAB_ID = new DataColumn("CAB_ID", typeof(int), null, MappingType.Element);
        this.Columns.Add(this.columnCAB_ID);
        this.columnCAB_NAME = new DataColumn("CAB_NAME", typeof(string), null, MappingType.Element);
        this.Columns.Add(this.columnCAB_NAME);
        this.columnCAB_NUMBER = new DataColumn("CAB_NUMBER", typeof(string), null, MappingType.Element);
        this.Columns.Add(this.columnCAB_NUMBER);
        this.columnBRA_NAME = new DataColumn("BRA_NAME", typeof(string), null, MappingType.Element);
        this.Columns.Add(this.columnBRA_NAME);
        this.columnBRA_DISPLAY_NAME = new DataColumn("BRA_DISPLAY_NAME", typeof(string), null, MappingType.Element);
        this.Columns.Add(this.columnBRA_DISPLAY_NAME);
        this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnWORK_SCHED_ID }, true));
        this.columnWORK_SCHED_ID.AutoIncrement = true;
        this.columnWORK_SCHED_ID.AutoIncrementSeed = -1;
        this.columnWORK_SCHED_ID.AutoIncrementStep = -1;
        this.columnWORK_SCHED_ID.AllowDBNull = false;
        this.columnWORK_SCHED_ID.ReadOnly = true;
        this.columnWORK_SCHED_ID.Unique = true;
        this.columnWORK_SCHED_COMMENT.MaxLength = 100;
        this.columnSERV_NAME.MaxLength = 400;
        this.columnCAB_NAME.MaxLength = 100;
        this.columnCAB_NUMBER.MaxLength = 10;
        this.columnBRA_NAME.AllowDBNull = false;
        this.columnBRA_NAME.MaxLength = 100;
        this.columnBRA_DISPLAY_NAME.MaxLength = 200;
      }

      [DebuggerNonUserCode]
      public WORKER_SCHEDULERow NewWORKER_SCHEDULERow()
      {
        return (WORKER_SCHEDULERow)this.NewRow();
      }

      [DebuggerNonUserCode]
      protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
      {
        return new WORKER_SCHEDULERow(builder);
      }

      [DebuggerNonUserCode]
      protected override Type GetRowType()
      {
        return typeof(WORKER_SCHEDULERow);
      }

      [DebuggerNonUserCode]
      protected override void OnRowChanged(DataRowChangeEventArgs e)
      {
        base.OnRowChanged(e);
        if (this.WORKER_SCHEDULERowChanged != null)
        {
          this.WORKER_SCHEDULERowChanged(this, new WORKER_SCHEDULERowChangeEvent((WORKER_SCHEDULERow)e.Row, e.Action));
        }
      }

      [DebuggerNonUserCode]
      protected override void OnRowChanging(DataRowChangeEventArgs e)
      {
        base.OnRowChanging(e);
        if (this.WORKER_SCHEDULERowChanging != null)
        {
          this.WORKER_SCHEDULERowChanging(this, new WORKER_SCHEDULERowChangeEvent((WORKER_SCHEDULERow)e.Row, e.Action));
        }
      }

      [DebuggerNonUserCode]
      protected override void OnRowDeleted(DataRowChangeEventArgs e)
      {
        base.OnRowDeleted(e);
        if (this.WORKER_SCHEDULERowDeleted != null)
        {
          this.WORKER_SCHEDULERowDeleted(this, new WORKER_SCHEDULERowChangeEvent((WORKER_SCHEDULERow)e.Row, e.Action));
        }
      }

      [DebuggerNonUserCode]
      protected override void OnRowDeleting(DataRowChangeEventArgs e)
      {
        base.OnRowDeleting(e);
        if (this.WORKER_SCHEDULERowDeleting != null)
        {
          this.WORKER_SCHEDULERowDeleting(this, new WORKER_SCHEDULERowChangeEvent((WORKER_SCHEDULERow)e.Row, e.Action));
        }
      }

      [DebuggerNonUserCode]
      public void RemoveWORKER_SCHEDULERow(WORKER_SCHEDULERow row)
      {
        this.Rows.Remove(row);
      }

      [DebuggerNonUserCode]
      public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
      {
        XmlSchemaComplexType type = new XmlSchemaComplexType();
        XmlSchemaSequence sequence = new XmlSchemaSequence();
        dtsWorkerSchedule ds = new dtsWorkerSchedule();
        XmlSchemaAny any1 = new XmlSchemaAny();
        any1.Namespace = "http://www.w3.org/2001/XMLSchema";
        any1.MinOccurs = new decimal(0);
        any1.MaxOccurs = decimal.MaxValue;
        any1.ProcessContents = XmlSchemaContentProcessing.Lax;
        sequence.Items.Add(any1);
        XmlSchemaAny any2 = new XmlSchemaAny();
        any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
        any2.MinOccurs = new decimal(1);
        any2.ProcessContents = XmlSchemaContentProcessing.Lax;
        sequence.Items.Add(any2);
        XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
        attribute1.Name = "namespace";
        attribute1.FixedValue = ds.Namespace;
        type.Attributes.Add(attribute1);
        XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
        attribute2.Name = "tableTypeName";
        attribute2.FixedValue = "WORKER_SCHEDULEDataTable";
        type.Attributes.Add(attribute2);
        type.Particle = sequence;
        XmlSchema dsSchema = ds.GetSchemaSerializable();
        if (xs.Contains(dsSchema.TargetNamespace))
        {
          MemoryStream s1 = new MemoryStream();
          MemoryStream s2 = new MemoryStream();
          try
          {
            XmlSchema schema = null;
            dsSchema.Write(s1);
            IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator();
            while (schemas.MoveNext())
            {
              schema = (XmlSchema)schemas.Current;
              s2.SetLength(0);
              schema.Write(s2);
              if (s1.Length == s2.Length)
              {
                s1.Position = 0;
                s2.Position = 0;
                while (s1.Position != s1.Length && s1.ReadByte() == s2.ReadByte())
                {
                }
                if (s1.Position == s1.Length)
                {
                  return type;
                }
              }
            }
          }
          finally
          {
            if (s1 != null)
            {
              s1.Close();
            }
            if (s2 != null)
            {
              s2.Close();
            }
          }
        }
        xs.Add(dsSchema);
        return type;
      }
    }

    /// <summary>
    /// Аргументы события изменения строки расписания
    /// </summary>
    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    public class WORKER_SCHEDULERowChangeEvent : EventArgs
    {
      private WORKER_SCHEDULERow eventRow;

      private DataRowAction eventAction;

      [DebuggerNonUserCode]
      public WORKER_SCHEDULERowChangeEvent(WORKER_SCHEDULERow row, DataRowAction action)
      {
        this.eventRow = row;
        this.eventAction = action;
      }

      [DebuggerNonUserCode]
      public WORKER_SCHEDULERow Row
      {
        get
        {
          return this.eventRow;
        }
      }

      [DebuggerNonUserCode]
      public DataRowAction Action
      {
        get
        {
          return this.eventAction;
        }
      }
    }

    [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    public delegate void WORKER_SCHEDULERowChangeEventHandler(object sender, WORKER_SCHEDULERowChangeEvent e);
  }
}
