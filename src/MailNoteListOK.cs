/*
 * MailNoteListOK wraps a list of MailNoteList notes with category and res_id. Each note holds
 * note_seq, read_yn, contents, fr_char_id and send_date, all strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

public class MailNoteList {
    public MailNoteList() {
    }
    public string note_seq {
        get;
        set;
    }
    public string read_yn {
        get;
        set;
    }
    public string contents {
        get;
        set;
    }
    public string fr_char_id {
        get;
        set;
    }
    /// <summary>
    /// Held as a string, so sorting notes by date needs parsing first.
    /// </summary>
    public string send_date {
        get;
        set;
    }
}
public class MailNoteListOK {
    public MailNoteListOK() {
    }
    public List<MailNoteList> mail_note_list {
        get;
        set;
    }
    public string category {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
}
