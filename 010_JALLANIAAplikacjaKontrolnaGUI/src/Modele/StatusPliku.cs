/*
 * Holds a file's verification state and progress value and reports changes through
 * INotifyPropertyChanged. Both setters raise the event only when the value actually changes,
 * naming the changed property; Plik subscribes and re-raises each change as its own Status change.
 */
using System.ComponentModel;

namespace JALLANIA.AplikacjaKontrolnaGUI.Modele
{
    public class StatusPliku: INotifyPropertyChanged
    {
        private StatusWeryfikacji _statusWeryfikacji;
        public StatusWeryfikacji StatusWeryfikacji
        {
            get => _statusWeryfikacji;
            set
            {
                if (value != _statusWeryfikacji)
                {
                    _statusWeryfikacji = value;
                    OnPropertyChanged("StatusWeryfikacji");
                }
            }
        }

        private int _postepWeryfikacji;
        public int PostepWeryfikacji
        {
            get => _postepWeryfikacji;
            set
            {
                if (value != _postepWeryfikacji)
                {
                    _postepWeryfikacji = value;
                    OnPropertyChanged("PostepWeryfikacji");
                }
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
