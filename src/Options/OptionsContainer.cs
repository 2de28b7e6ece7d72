/*
 * Persists a list of option objects through interchangeable containers: one maps each object to
 * its own registry subkey of name, value and kind entries, the other writes license keys as hex
 * strings into the application's license settings file. Callers pass the same ArrayList of
 * IBaseOptions to Load and Save. Load fills each object from storage and falls back to its
 * defaults. Save writes its current values back. Permission failures are ignored, so loading still
 * yields usable defaults when storage cannot be written.
 */
using System;
using System.Collections;
using Microsoft.Win32;

namespace NorbeZa.Clinic.Options
{
    /// <summary>
    /// Storage contract shared by both containers; every element of the ArrayList passed to Load
    /// and Save must implement IBaseOptions, or the foreach casts throw.
    /// </summary>
    abstract class OptionsContainer
    {
        public abstract bool IsContainerExists();
        public abstract void Load( ArrayList _Options );
        public abstract void Save( ArrayList _Options );
        public abstract void Delete();
    }

    //+++++++++++++++++++++++++++++++++++++++
    class RegistryOptionsContainer: OptionsContainer
    {
        /// <summary>
        /// The base key is a path relative to the given node, and every option lives one level
        /// below it.
        /// </summary>
        public RegistryOptionsContainer( String _BaseKey, RegistryKey _BaseNode ) 
        {
            m_BaseKey = _BaseKey;
            m_BaseNode = _BaseNode;
        }

        //-------------------------------------------------

        public override void Delete( )
        {
            RegistryKey Node = m_BaseNode;
            // Passing false means deleting a missing tree raises no exception.
            Node.DeleteSubKeyTree(m_BaseKey, false );
        }
        //-------------------------------------------------

        public override bool IsContainerExists( )
        {
            RegistryKey Node = m_BaseNode;
            // Only the base key is probed; its option subkeys may still be absent.
            RegistryKey Key = Node.OpenSubKey( m_BaseKey );
            if ( Key != null )
            {
                return true;
            }

            return false;
        }
        //-------------------------------------------------

        public override void Load(ArrayList _Options )
        {
            RegistryKey Node = m_BaseNode;
            foreach ( IBaseOptions o in _Options )
            {
                // Example: base key "App\Cfg" with KeyName "View" gives the subkey "App\Cfg\View".
                String FullKeyName = m_BaseKey + "\\" + o.KeyName();
                RegistryKey CurrentKey = Node.OpenSubKey( FullKeyName );
                // Привсоединяем значения по умолчанию.
                o.FillDefaults( );

                // With no stored key the object keeps the defaults just filled, and SetOptions is
                // not called.
                if ( CurrentKey == null )
                {
                    try
                    {
                        // Если ключа нет, то попытаемся создать такой ключ со значениями по умолчанию.
                        CurrentKey = Node.CreateSubKey( FullKeyName );
                        SKeyOptValue [] o_Vals = o.GetOptions();
                        foreach ( SKeyOptValue v in o_Vals )
                        {
                            // Each value is written with its own declared registry kind. A
                            // permission error stops the remaining writes, but the object still
                            // holds its defaults.
                            CurrentKey.SetValue( v.Name, v.Value, v.Type );
                        }
                    }
                    catch ( System.Security.SecurityException )
                    {
                        // Пока просто глушим ошибку.
                    }
                    catch ( System.Security.AccessControl.PrivilegeNotHeldException )
                    {
                        // Пока просто глушим ошибку.
                    }
                    catch ( UnauthorizedAccessException )
                    {
                        // Пока просто глушим ошибку.
                    }
                }
                else
                {
                    SKeyOptValue [] o_Vals = o.GetOptions();
                    for (int i = 0; i < o_Vals.Length; i++ )
                    {
                        // The current default is the fallback, so a name missing from the key
                        // keeps its default value instead of becoming null.
                        o_Vals[i].Value = CurrentKey.GetValue( o_Vals[i].Name, o_Vals[i].Value);
                    }
                    o.SetOptions(o_Vals);
                }
            }
        }

        public override void Save(ArrayList _Options)
        {
            RegistryKey Node = m_BaseNode;
            foreach (IBaseOptions o in _Options)
            {
                // Each option has its own try block, so a permission error on one subkey does not
                // stop the others from being saved; other exception types still propagate.
                try
                {
                    String FullKeyName = m_BaseKey + "\\" + o.KeyName();
                    RegistryKey CurrentKey = Node.CreateSubKey(FullKeyName);
                    SKeyOptValue [] o_Vals = o.GetOptions();
                    foreach (SKeyOptValue v in o_Vals)
                    {
                        // CreateSubKey opens an existing key, so saving overwrites values in
                        // place.
                        CurrentKey.SetValue(v.Name, v.Value, v.Type);
                    }
                }
                catch ( System.Security.SecurityException )
                {
                    // Пока просто глушим ошибку.
                }
                catch ( System.Security.AccessControl.PrivilegeNotHeldException )
                {
                    // Пока просто глушим ошибку.
                }
                catch (UnauthorizedAccessException)
                {
                    // Пока просто глушим ошибку.
                }
            }
        }
        //----- Member private part -------------------------
        private String m_BaseKey;
        /// <summary>
        /// Root node under which m_BaseKey is opened, created and deleted.
        /// </summary>
        private RegistryKey m_BaseNode;
    }
    //+++++++++++++++++++++++++++++++++++++++
    class LicenseOptionsContainer : OptionsContainer
    {
        /// <summary>
        /// License settings are never removed by this container.
        /// </summary>
        public override void Delete( )
        {
        }

        public override bool IsContainerExists( )
        {
            // Only the file's presence is checked, and any error while building the path counts as
            // absent.
            try
            {
                PortableSettingsProvider provider = new PortableSettingsProvider();
                String FullFileName = System.IO.Path.Combine(provider.GetAppPath(), provider.GetSettingsFilename());

                return System.IO.File.Exists(FullFileName);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void LoadLicenses( CLicensesOptions _Options )
        {
            // The stored activation key replaces the one in memory, and the extra license list is
            // rebuilt from scratch.
            _Options.ActivationKey = StringConverter.HexStringToByte(Properties.LicenseSettings.Default.ActivationKey);
            _Options.LicensesKeys.Clear();
            foreach ( String license in Properties.LicenseSettings.Default.AdditionalLicenses )
            {
                byte[] Buf = StringConverter.HexStringToByte(license);
                _Options.LicensesKeys.Add(Buf);
            }
        }
        //-------------------------------------------------
        private void SaveLicenses( CLicensesOptions _Options )
        {
            Properties.LicenseSettings.Default.ActivationKey = StringConverter.ByteToHexString(_Options.ActivationKey);
            Properties.LicenseSettings.Default.AdditionalLicenses.Clear();
            foreach (byte [] lickey in _Options.LicensesKeys)
            {
                // Null or empty keys are dropped, so they do not return as entries on the next
                // load.
                if (lickey == null || lickey.Length == 0) continue;
                String Hex = StringConverter.ByteToHexString(lickey);
                Properties.LicenseSettings.Default.AdditionalLicenses.Add(Hex);
            }
            // Nothing reaches the settings file until Save is called here.
            Properties.LicenseSettings.Default.Save();
        }

        public override void Load( System.Collections.ArrayList _Options )
        {
            foreach ( IBaseOptions a in _Options )
            {
                // Only the first CLicensesOptions in the list is loaded; the break skips any later
                // ones, and other option types are ignored.
                if ( a is CLicensesOptions )
                {
                    LoadLicenses(((CLicensesOptions)a));
                    break;
                }
            }
        }

        public override void Save( System.Collections.ArrayList _Options )
        {
            foreach (IBaseOptions a in _Options)
            {
                // As with Load, only the first CLicensesOptions in the list is saved.
                if (a is CLicensesOptions)
                {
                    SaveLicenses(((CLicensesOptions)a));
                    break;
                }
            }

        }
    }
}
