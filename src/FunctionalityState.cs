using System.ComponentModel;

namespace IGCSClient.Classes {

    /// <summary>
    /// Whether a functionality of the game can be used; available until the game says otherwise.
    /// </summary>
    public class FunctionalityState : INotifyPropertyChanged {

        private bool _isAvailable = true;

        /// <summary>
        /// Creates the state of the functionality with the given ID.
        /// </summary>
        public FunctionalityState(int id) {
            this.ID = id;
        }

        /// <summary>
        /// Raised when IsAvailable changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The functionality's ID, a FunctionalityStatesEnum value.
        /// </summary>
        public int ID { get; }

        /// <summary>
        /// Whether the game can use the functionality now.
        /// </summary>
        public bool IsAvailable {
            get { return this._isAvailable; }
            set {
                if (this._isAvailable == value) {
                    return;
                }
                this._isAvailable = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.IsAvailable)));
            }
        }

    }

}
