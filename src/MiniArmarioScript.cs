/*
 * Holds a door reference, MiPuerta, and an Open flag that both the constructor and Start set to 1;
 * neither is used in this class.
 */
using System;
using UnityEngine;
using UnityStandardAssets.Utility;
using Random = UnityEngine.Random;

[Serializable]
public class MiniArmarioScript : MonoBehaviour
{
    public GameObject MiPuerta;
    public int Open;

    public MiniArmarioScript()
    {
        this.Open = 1;
    }

    public virtual void Start ()
    {
        Open = 1;
    }

    public virtual void Update ()
    {
    }
}
