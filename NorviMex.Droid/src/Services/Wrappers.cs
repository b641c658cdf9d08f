// Named by usings of VoiceNoteRecordingService; nothing in them is used yet.
namespace NorviMex.Common.Wrappers.Environment { }
namespace NorviMex.Common.Wrappers.Time { }
