/*
 * ShowPopUpMessage holds five strings, message, code, field1, category and res_id, with no nesting
 * and no initial values.
 */
using System.Runtime.Serialization.Json;

public class ShowPopUpMessage {
    public ShowPopUpMessage() {
    }
    public string message {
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
    public string code {
        get;
        set;
    }
    public string field1 {
        get;
        set;
    }
}
