// Stand-in for the MP3 player add-on (MusicPlayer): nothing is played. When enabled it looks into its music folder;
// `alert` is 1 when the folder holds no .mp3 file, else 0.
using System.IO;
using System.Linq;
using UnityEngine;

public class MusicPlayer : MonoBehaviour
{
    public static int alert;
    public string MusicFolder = "Music";
    public string[] Tracks = new string[0];

    private void OnEnable()
    {
        Tracks = Directory.Exists(MusicFolder) ? Directory.GetFiles(MusicFolder, "*.mp3").OrderBy(f => f).ToArray() : new string[0];
        alert = Tracks.Length == 0 ? 1 : 0;
    }
}
