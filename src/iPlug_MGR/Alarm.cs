/*
 * Holds one alarm's set point and enabled flag; each setter stores the value and then raises
 * PropertyChanged with the property's name, even when the value is unchanged, so bound controls
 * always refresh.
 */
using System.ComponentModel;

namespace Zalvalor
{
    /// <summary>
    /// Single alarm threshold of the logger, in Celsius
    /// </summary>
    class Alarm : INotifyPropertyChanged
    {
        private float? _setPoint;
        private bool _isEnabled;

        public event PropertyChangedEventHandler PropertyChanged;

        public float? SetPoint
        {
            get { return _setPoint; }
            set { _setPoint = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SetPoint")); }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsEnabled")); }
        }
    }
}
