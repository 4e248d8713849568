/*
 * Subclasses override init to fill _text and _timeline; the getters return them as they are, null
 * until init sets them.
 */
using System.Collections.Generic;
using UnityEngine;

public class NarrationData {

    protected Dictionary<int, List<float>> _timeline;
    protected string _text;



    public NarrationData() {
    }

    public virtual void init() {
    }

    public Dictionary<int, List<float>> timeline {
        get { return this._timeline; }
    }
    public string text {
        get { return this._text; }
    }
}
