/*
 * Holds an Open flag that Start sets to 1; nothing in this class reads it.
 */
using System;
using UnityEngine;
using UnityStandardAssets.Utility;
using Random = UnityEngine.Random;

[Serializable]
public class CajonScript : MonoBehaviour
{
    public int Open;

    public virtual void Start ()
    {
        Open = 1;
    }

    public virtual void Update ()
    {
    }
}
