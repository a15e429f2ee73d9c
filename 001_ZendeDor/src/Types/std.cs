// Opaque native types of the 001_ZendeDor Module1 files: used only as pointer
// targets (fields read at fixed byte offsets) or as empty tags, so they are empty.
namespace std {
    internal struct _Iterator_base0 {}
    internal struct acu {}
    internal struct acv {}
    internal struct acw {}
    internal struct adb {}
    internal struct adj {}
    internal struct adp {}
    internal struct ady {
        internal struct _Node {}
    }
    internal struct adz {}
    internal struct aea {}
    internal struct aed {}
    internal struct aee {}
    internal struct aef {
        internal struct _Node {}
    }
    internal struct aeg {}
    internal struct aej {}
    internal struct aek {}
    internal struct ael {
        internal struct _Node {}
    }
    internal struct aen {}
    internal struct aeo {}
    internal struct aep {}
    internal struct aeq {}
    internal struct aer {}
    internal struct aes {}
    internal struct bj {}
    internal struct bm {}
    internal struct bn {}
    internal struct bo {}
    internal struct br {}
    internal struct bs {}
    internal struct bt {}
    internal struct gr {}
    internal struct gt {}
    internal struct gu {}
    internal struct gw {
        internal struct _Node {}
    }
    internal struct gy {}
    internal struct hb {}
    internal struct hk {}
    internal struct hn {
        internal struct _Node {}
    }
    internal struct hp {}
    internal struct hq {}
    internal struct hs {}
    internal struct ht {}
    internal struct hu {}
    internal struct hx {}
    internal struct hy {}
    internal struct hz {}
    internal struct ia {}
    internal struct ig {
        internal struct _Node {}
    }
    internal struct ih {}
    internal struct ii {}
    internal struct ij {}
    internal struct ik {}
    internal struct il {}
    internal struct io {}
    internal struct iq {}
    internal struct ir {}
    internal struct it {}
    internal struct iu {}
    internal struct iv {
        internal struct _Node {}
    }
    internal struct iw {}
    internal struct ix {}
    internal struct je {}
    internal struct jf {}
    internal struct jm {}
    internal struct jp {
        internal struct _Node {}
    }
    internal struct jq {}
    internal struct lb {}
    internal struct lw {}
    internal struct ny {}
    internal struct oe {}
    internal struct of {}
    internal struct oh {}
    internal struct re {}
    internal struct rf {}
    internal struct rm {}
    internal struct sa {}
    internal struct sf {}
    internal struct sh {}
    internal struct sk {}
    internal struct sl {
        internal struct _Node {}
    }
    internal struct sm {}
    internal struct sp {}
    internal struct ss {}
    internal struct uz {}
    internal struct wv {}
    internal struct xc {}
    internal struct xg {}
    internal struct xo {}
    internal struct xs {}
    internal struct xv {}
    internal struct xw {}
    internal struct xx {}
    internal struct WideStringVector {}
    internal struct WideStringBuf {}
    internal struct yv {}
    internal struct yw {}
    internal struct yz {}
    internal struct zb {}
    internal struct zc {}
    internal struct zd {}
    internal struct zg {}
    internal struct zj {
        internal struct _Node {}
    }
    internal struct zk {}
    internal struct zn {}
    internal struct zo {}
    internal struct zp {}
    internal struct zr {}
}
