/*
 * Unity component that resets the iamdead flag to false when it starts; its per-frame Update does
 * nothing.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Array = System.Array;

#pragma warning disable 1591

[System.Serializable]
public partial class iamdie : UnityEngine.MonoBehaviour
{
    public iamdie() // Constructor
    {
    }

    /// <summary>
    /// Unity calls this once, before this component's first Update.
    /// </summary>
    public virtual void Start()
    => iamdead = false;

    public virtual void Update() { }
}
