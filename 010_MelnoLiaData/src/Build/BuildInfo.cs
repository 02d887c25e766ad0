/*
 * Four string properties, each wrapping its own private field with no checks. All of them start
 * null and store whatever is assigned.
 */
namespace MelnoLia.Data.Build
{
    public class BuildInfo
    {
        private string _taskauto;
        private string _dir;
        private string _pattern;
        private string _pathtype;

        /// <summary>
        /// TaskAuto is a string rather than a bool, so any code reading it must agree on its text
        /// values.
        /// </summary>
        public string TaskAuto
        {
            get { return _taskauto; }
            set { _taskauto = value; }
        }

        public string Dir
        {
            get { return _dir; }
            set { _dir = value; }
        }

        public string Pattern
        {
            get { return _pattern; }
            set { _pattern = value; }
        }

        public string PathType
        {
            get { return _pathtype; }
            set { _pathtype = value; }
        }

    }
}
