/*
 * Loads the Spool_sounds table into a static list on Start and maps a reel speed to the sound id
 * of the row whose range contains it. GetCurrentSpeedSound reads only that list, so a call made
 * before Start has filled it returns the default id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ReelSpoolSoundTable : MonoBehaviour
{
    CSVReader spoolsound_script = new CSVReader();

    /// <summary>
    /// Static and shared; Start clears it before loading the table.
    /// </summary>
    public static List<ReelSpoolSoundInfo> SpoolSoundlist = new List<ReelSpoolSoundInfo>();
    // Use this for initialization
    void Start()
    {
        // The list is static, so clearing it stops rows from doubling when another instance runs
        // Start.
        SpoolSoundlist.Clear();
        TextAsset ta = GLOBAL.GetBundleDocumentsData("Spool_sounds");
        spoolsound_script.parse(ta, false);
        for (int row = 0; row < spoolsound_script.row; row++)
        {
            ReelSpoolSoundInfo spool_info;
            // Row 0 is the header line and is skipped.
            if (row == 0) continue;
            spool_info = new ReelSpoolSoundInfo();

            for (int colum = 0; colum < spoolsound_script.column; colum++)
            {
                string str_data = spoolsound_script.get_row_array(row)[colum];
                // Columns 0 to 2 fill the id, lower bound and upper bound, and any further column
                // is ignored.
                switch (colum)
                {
                    case 0:
                        spool_info.soundidx = str_data;
                        break;
                    case 1:
                        spool_info.min_dis = str_data;
                        break;
                    case 2:
                        spool_info.max_dis = str_data;
                        break;
                }
            }
            SpoolSoundlist.Add(spool_info);
        }
    }

    public string GetCurrentSpeedSound(float speed)
    {
        // Returned when no row's range contains the speed.
        string sound_id = "69";
        for (int i = 0; i < SpoolSoundlist.Count; i++)
        {
            ReelSpoolSoundInfo spool_info = SpoolSoundlist[i];
            // The lower bound is inclusive and the upper exclusive, so with rows 0–5 and 5–10 a
            // speed of 5 picks the second row. The loop does not stop at a match, so when ranges
            // overlap the last matching row wins. A non-numeric bound makes Convert.ToSingle
            // throw.
            if (Convert.ToSingle(spool_info.min_dis) <= speed && Convert.ToSingle(spool_info.max_dis) > speed)
            {
                sound_id = spool_info.soundidx;
            }
        }
        return sound_id;
    }
}
