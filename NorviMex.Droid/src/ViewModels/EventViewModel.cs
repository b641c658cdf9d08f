/*
 * Exposes an event's data to a bound UI, raising property-change notices when subscription state
 * or a busy flag is set.
 */
using System.ComponentModel;
using NorviMex.Common.DataModels;

namespace NorviMex.Droid.ViewModels
{
    public class EventViewModel
        : NorviMexEvent, INotifyPropertyChanged
    {
        bool _isSubscribing;
        public event PropertyChangedEventHandler PropertyChanged;
        public bool SubscriptionOperationInProgress
        {
            get => _isSubscribing;
            set
            {
                _isSubscribing = value;
                // Every set raises a notice, even when the value is unchanged.
                NotifyPropertyChanged(nameof(SubscriptionOperationInProgress));
            }
        }

        /// <summary>
        /// Stores nothing itself; it reads and writes the inherited UserIsFollowing, so setting
        /// UserIsFollowing directly raises no notice.
        /// </summary>
        public bool UserIsSubscribed
        {
            get => UserIsFollowing;
            set
            {
                UserIsFollowing = value;
                NotifyPropertyChanged(nameof(UserIsSubscribed));
            }
        }

        public EventViewModel(NorviMexEvent sourceEvent)
            : base (sourceEvent)
        { }

        public void SetSubscriptionStatus(bool isSubscribed)
        {
            UserIsSubscribed = isSubscribed;
        }

        void NotifyPropertyChanged(string propertyName)
        {
            // With no handlers attached, this returns before allocating event arguments.
            if (PropertyChanged == null)
                return;

            var args = new PropertyChangedEventArgs(propertyName);
            PropertyChanged?.Invoke(this, args);
        }
    }
}
