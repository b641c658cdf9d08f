/*
 * Host contract that lets a media fragment set its host's toolbar title.
 */
namespace NorviMex.Droid.Fragments
{
    public interface IPillsMediaHost
    {
        void ChangeTitleMediaToolbar(string title);
    }
}
