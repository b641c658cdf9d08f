// Named by a using of NoteDetailsFragment; nothing in it is used yet.
namespace NorviMex.Droid.Widgets { }
