/*
 * GachaCouponListOK holds category, res_id and a list of Coupon entries, each pairing a premium
 * string with a qty string.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

public class Coupon {
    public Coupon() {
    }
    public string premium {
        get;
        set;
    }
    public string qty {
        get;
        set;
    }
}
public class GachaCouponListOK {
    public GachaCouponListOK() {
    }
    public string category {
        get;
        set;
    }
    public string res_id {
        get;
        set;
    }
    public List<Coupon> coupon {
        get;
        set;
    }
}
