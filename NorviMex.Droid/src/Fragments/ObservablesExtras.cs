// Named by a using of PublicEventsFragment; nothing in it is used yet.
namespace NorviMex.Droid.ObservablesExtras { }
