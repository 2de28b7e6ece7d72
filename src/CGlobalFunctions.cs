/*
 * Converts strings and byte arrays to and from uppercase hexadecimal text, and writes or reads a
 * DateTime as seven 16-bit fields through binary streams. LoadFromStream must read fields in
 * exactly the order SaveToStream writes them, so the two must change together.
 */
namespace NorbeZa.Clinic
{
    public static class StringConverter
    { 
        static public string StringToHexString(string data) 
            {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach(char c in data) 
                {
                // Each char becomes four uppercase hex digits of its UTF-16 code, e.g. 'A' (65)
                // gives "0041", so the output is four times the input length.
                int i=(int)c;
                sb.Append(i.ToString("X4"));
                }
            return sb.ToString();
            }
        static public byte[] HexStringToByte(string data) 
            {
            // Two hex digits make one byte, and a trailing odd digit is dropped, e.g. "ABC" yields
            // the single byte 0xAB; text from StringToHexString decodes to two bytes per char.
            byte[] rtn=new byte[data.Length/2];
            for(int i=0;i<rtn.Length;i++) 
                {
                string s=new string(data[2*i],1);
                string s1=new string(data[2*i+1],1);
                // The first digit is shifted into the high nibble: "A5" gives (10<<4)+5 = 165. A
                // non-hex digit makes Convert.ToInt16 throw FormatException.
                rtn[i]=(byte)((System.Convert.ToInt16(s,16)<<4)+System.Convert.ToInt16(s1,16));
                
                }
            return rtn;
            }
        static public string ByteToHexString(byte[] data) 
            {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach(byte b in data) 
                {
                // Two digits per byte, e.g. 10 gives "0A", the same layout HexStringToByte reads.
                sb.Append(b.ToString("X2"));
                }
            return sb.ToString();
            }

    }
    class DateConverter
    { 
    
        public static void SaveToStream(System.DateTime _DT,System.IO.BinaryWriter _Stream) 
            {
            // Writes 14 bytes, day first, then month and year. Ticks below a millisecond and the
            // DateTime Kind are not stored, so they are lost on reload.
            _Stream.Write((short)_DT.Day);
            _Stream.Write((short)_DT.Month);
            _Stream.Write((short)_DT.Year);
            _Stream.Write((short)_DT.Hour);
            _Stream.Write((short)_DT.Minute);
            _Stream.Write((short)_DT.Second);
            _Stream.Write((short)_DT.Millisecond);
            }
        public static System.DateTime LoadFromStream(System.IO.BinaryReader _Stream) 
            {
            System.Int16 _Day=0;
            System.Int16 _Mounth=0;
            System.Int16 _Year=0;
            System.Int16 _Hour=0;
            System.Int16 _Minute=0;
            System.Int16 _Second=0;
            System.Int16 _Milisecond=0;
            _Day=_Stream.ReadInt16();
            _Mounth=_Stream.ReadInt16();
            _Year=_Stream.ReadInt16();
            _Hour=_Stream.ReadInt16();
            _Minute=_Stream.ReadInt16();
            _Second=_Stream.ReadInt16();
            _Milisecond=_Stream.ReadInt16();
            // An impossible date from the stream makes this constructor throw
            // ArgumentOutOfRangeException, and a short stream makes ReadInt16 throw
            // EndOfStreamException.
            return new System.DateTime(_Year,_Mounth,_Day,_Hour,_Minute,_Second,_Milisecond);
            }
    }
}
