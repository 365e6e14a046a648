using System;

namespace CALDEREN
{
    /// <summary>
    /// Provides informationen to UserPath Changed Eventhadling Messages
    /// </summary>
    public class UserPathChangedEventargs : EventArgs
    {
        private string _UserPath;

        /// <summary>
        /// Constructor
        /// </summary>
        public UserPathChangedEventargs(string s):base()
        {
            // The path is stored as given, with no check. The setter lets handlers replace it.
            _UserPath = s;			
        }

        public string UserPath
        {
            get { return _UserPath; }
            set { _UserPath = value; }
        }
    }

    /// <summary>
    /// Provides informationen to UsePelvetixStructure.
    /// </summary>
	public class UsePelvetixStructureEventArgs : EventArgs
	{
		private bool _Value;

		/// <summary>
		/// Carries the new on/off state of the folder layout to the handlers.
		/// </summary>
		public UsePelvetixStructureEventArgs(bool value):base()
		{
            _Value = value;
		}

		public bool Value
		{
			get { return _Value; }
			set { _Value = value; }
		}
	}
}
