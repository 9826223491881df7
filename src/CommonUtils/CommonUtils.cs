using System;
using System.IO;
using System.Windows.Forms;

namespace CommonUtils
{
    /// <summary>
    /// Text wrapper for values put into controls.
    /// </summary>
    public class MyStr
    {
        private readonly string _value;

        public MyStr(string value)
        {
            _value = value;
        }

        public override string ToString()
        {
            return _value;
        }
    }

    public static class Lib5
    {
        private static readonly Random random = new Random();

        /// <summary>
        /// Random double in [0, 1).
        /// </summary>
        public static double Rnd()
        {
            return random.NextDouble();
        }
    }

    public static class UDF
    {
        /// <summary>
        /// Opens the file for writing, creating it, and closes it again. On failure the error is
        /// shown when showMessage is set, and false is returned.
        /// </summary>
        public static bool CheckAndClose(string file, bool showMessage)
        {
            try
            {
                using (new FileStream(file, FileMode.OpenOrCreate, FileAccess.Write))
                {
                }
                return true;
            }
            catch (Exception ex)
            {
                if (showMessage) MessageBox.Show(ex.Message);
                return false;
            }
        }
    }

    public static class BusinessLib
    {
        public static bool ПоказатьКнопкиАукциона = false;
    }
}
