namespace NorviMex.Common.DataModels.Entities
{
    // Named by a using of the contacts sync; it holds no type.
}
