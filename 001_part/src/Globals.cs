using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public partial class Globals : MonoBehaviour
{
    /// <summary>
    /// Runs once before first use, so every Globals shares these starting values.
    /// </summary>
    static Globals()
    {
        levelstars = 7;
        rankbarposition = -7f;
        lives = 3;
        speed = 1.6f;
        wires = 4;
    }
    
    public virtual void Main()
    {
    }
}
