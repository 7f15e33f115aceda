/*
 * Saves the sound and vibration options to Setting.txt in the documents folder when clicked, then
 * sets two SharedObject2 option flags to true.
 */
using UnityEngine;
using System.IO;

public class SaveOption : MonoBehaviour {

    void OnClick()
    {
        //Save Option Data
        string strFilePath = GLOBAL.GetPathForDocumentsFile("Setting.txt");
        
        // 기존 파일 삭제후 아래의 코드로 다시 작성
        if (File.Exists(strFilePath) == true)
        {
            // Deleting first means the appending writer starts from an empty file. Either branch
            // leaves three lines: BGM on, then SFX on (the mute flags negated), then the vibration
            // flag, each written as True or False.
            File.Delete(strFilePath);
            StreamWriter writer = new StreamWriter(strFilePath, true);
            writer.WriteLine(!SharedObject2.GetInstance().m_BgmSoundMute); //BGM
            writer.WriteLine(!SharedObject2.GetInstance().m_EffectSoundMute); //SFX
            writer.WriteLine(SharedObject2.GetInstance().m_VibFlage);
            writer.Close();
        }
        //파일에 기록
        else
        {
            StreamWriter writer = new StreamWriter(strFilePath, true);
            writer.WriteLine(!SharedObject2.GetInstance().m_BgmSoundMute); //BGM
            writer.WriteLine(!SharedObject2.GetInstance().m_EffectSoundMute); //SFX
            writer.WriteLine(SharedObject2.GetInstance().m_VibFlage);
            writer.Close();
        }
        SharedObject2.GetInstance().g_OptingSecond = true;
        SharedObject2.GetInstance().g_OptionFirst = true;
    }

}
