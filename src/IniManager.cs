using System;
using System.Runtime.InteropServices;
using System.Text;

namespace IxvoTia
{
    public class IniManager
    {
        [DllImport("kernel32.dll")]
        public static extern int WritePrivateProfileString(string pSection, string pKey, string pValue, string pFile);
        [DllImport("kernel32.dll")]
        public static extern int GetPrivateProfileString(string pSection, string pKey, string pDefault, Byte[] prReturn, int pBufferLen, string pFile);
        [DllImport("kernel32.dll")]
        public static extern int GetPrivateProfileStruct(string pSection, string pKey, Byte[] prReturn, int pBufferLen, string pFile);

        /// <summary>
        /// This overload fills a StringBuilder, and the public one above fills a byte buffer; the
        /// Read methods go through this one by GetString, and IsVaildKey uses the byte buffer.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key,
                                                          string def, StringBuilder retVal, int size, string filePath);

        //이니파일 내용값을 읽어오는 함수
        private static string GetString(string pSection, string pKey, string pDefault, string iniPath)
        {
            // The buffer and the size passed are both 255, so a longer value comes back cut short
            // instead of failing.
            StringBuilder st = new StringBuilder(255);
            GetPrivateProfileString(pSection, pKey, pDefault, st, 255, iniPath);
            return st.ToString();
        }

        //사용법:   _section - 섹션, _key - 키 값, 주어진 키에 대한 문자열을 리턴
        public static string ReadValue(string _section, string _key, string iniPath)
        {
            return GetString(_section, _key, "", iniPath);
        }

        //사용법:   _section - 섹션, _key - 키 값, 주어진 키에 대한 숫자형 값을 리턴
        public static Int32 ReadValueToInteger(string _section, string _key, string iniPath)
        {
            // Int32.Parse throws when the key is missing, since the default is empty, and also on
            // non-numeric text; check with IsVaildKey first.
            return Int32.Parse(GetString(_section, _key, "", iniPath));
        }

        //사용법:   _section - 섹션, _key - 키 값, 주어진 키에 대한 float형 값을 리턴
        public static float ReadValueToFloat(string _section, string _key, string iniPath)
        {
            // Convert.ToSingle on an empty string throws, and the text is parsed with the current
            // culture's decimal separator.
            return Convert.ToSingle(GetString(_section, _key, "", iniPath));
        }

        //사용법:   _section - 섹션, _key - 키 값, 주어진 키에 대한 문자열을 리턴
        public static string ReadValueToString(string _section, string _key, string iniPath)
        {
            return GetString(_section, _key, "", iniPath);
        }

        //사용법:   _section - 섹션, _key - 키 값, _value - 키의 벨류 값
        public static void WriteValue(string _section, string _key, string pValue, string iniPath)
        {
            WritePrivateProfileString(_section, _key, pValue, iniPath);
        }

        //사용법:   _section - 섹션, _key - 키 값, _value - 키의 벨류 값 integer로 사용
        public static void WriteValue(string _section, string _key, int _value, string iniPath)
        {
            WritePrivateProfileString(_section, _key, _value.ToString(), iniPath);
        }

        //사용법:   _section - 섹션, _key - 키 값, _value - 키의 벨류 값 float로 사용
        public static void WriteValue(string _section, string _key, float _value, string iniPath)
        {
            // The float is written with the current culture's format, so reading it back under
            // another culture can fail or give a different number.
            WritePrivateProfileString(_section, _key, _value.ToString(), iniPath);
        }
        //주어진 섹션과 키에 대한 데이터가 존재하는지 확인
        public static bool IsVaildKey(string pSection, string pKey, string iniPath)
        {
            Byte[] returnBuffer = new Byte[255];
            // A zero return means nothing was copied, so a key that exists with an empty value
            // also counts as not valid.
            if (GetPrivateProfileString(pSection, pKey, "", returnBuffer, 255, iniPath) == 0)
                return false;
            return true;
        }
    }
}
