/*
 * At Start, loads the sound and vibration settings from Setting.txt in the documents folder into
 * SharedObject2. It then mutes background music if needed and starts sound 0 on the loop sound
 * manager. The file holds three lines in order: BGM, effects and vibration, each enabled only by
 * the exact text "True".
 */
using UnityEngine;
using System.IO;

public class ReadSetting : MonoBehaviour
{
    void Start()
    {
        string Path = GLOBAL.GetPathForDocumentsFile("Setting.txt");
        if (File.Exists(Path))
        {
            StreamReader sr = new StreamReader(Path);
            // Any line other than exactly "True", including a missing line read as null, mutes
            // BGM; the same rule mutes effects, and for vibration it turns the flag off.
            if (sr.ReadLine() == "True")
            {
                SharedObject2.GetInstance().m_BgmSoundMute = false;
            }
            else
            {
                SharedObject2.GetInstance().m_BgmSoundMute = true;
            }

            if (sr.ReadLine() == "True")
            {
                SharedObject2.GetInstance().m_EffectSoundMute = false;
            }
            else
            {
                SharedObject2.GetInstance().m_EffectSoundMute = true;
            }

            if (sr.ReadLine() == "True")
            {
                SharedObject2.GetInstance().m_VibFlage = true;
            }
            else
            {
                SharedObject2.GetInstance().m_VibFlage = false;
            }

            // SceneManager.Setting runs only when the file exists, after all three flags have been
            // read.
            GameObject.Find("SceneManager").GetComponent<SceneManager>().Setting();
            sr.Close();

        }
        else
        {
            // With no file, both sounds are on and vibration is enabled.
            SharedObject2.GetInstance().m_EffectSoundMute = false;
            SharedObject2.GetInstance().m_BgmSoundMute = false;
            SharedObject2.GetInstance().m_VibFlage = true;
        }

        if (SharedObject2.GetInstance().m_BgmSoundMute == true)
        {
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().MuteBgm(true);
        }

        // Sound 0 is started whatever the mute state; muting has already been applied to BGM just
        // above.
        GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(0, true);
    }
}
