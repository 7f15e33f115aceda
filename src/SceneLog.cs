/*
 * Keeps the last ten log lines, each prefixed with a running count, and draws them with GUILayout
 * in OnGUI. Both AddLog and drawing do nothing while show is false.
 */
using UnityEngine;

public class SceneLog : MonoBehaviour {

    private int count;
    private string[] logs = new string [10];
    private bool show = false;

    public void AddLog( string log )
    {
        if (!show)
        {
            return;
        }
        // The first ten entries fill slots 0 to 9 in order.
        if( count < 10 )
        {
            logs[count] = count.ToString() + " " +  log;
            count++;
        }
        else 
        {

            // Once the slots are full, entries shift up one slot, the oldest drops out and the new
            // entry lands in slot 9. For example, the 11th call stores "10 ..." in slot 9, and
            // slot 0 then holds entry 1.
            string[] backuplog = new string[11];

            for( int i = 0 ; i < 10 ; ++i )
            {
                backuplog[i] = logs[i];  
            }

            for( int i = 0 ; i < 9  ; ++i )
            {
                logs[i] = backuplog[i+1];
            }
            logs[9] = count.ToString() + " " + log;
            count++;
        }

    }

    void OnGUI()
    {
        if (!show)
        {
            return;
        }
        Color color = GUI.color;

        GUI.color = new Color(255, 0, 255, 255);
        for (int i = 0; i < 10; ++i)
        {
            GUILayout.Label(logs[i]);
        }
        GUI.color = color;
    }
}
