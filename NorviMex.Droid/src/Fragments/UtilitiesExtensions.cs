// Named by a using of ContactsFragment; nothing in it is used yet.
namespace NorviMex.Common.Utilities.Extensions { }
