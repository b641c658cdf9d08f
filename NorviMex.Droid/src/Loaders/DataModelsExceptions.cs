// Named by a using of EventsLoader; nothing in it is used yet.
namespace NorviMex.Common.DataModels.Exceptions { }
