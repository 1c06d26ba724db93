/*
 * Keeps an Open flag, which Start sets to 1, and a MiCofre object reference; neither is used in
 * this class.
 */
using System;
using UnityEngine;
using UnityStandardAssets.Utility;
using Random = UnityEngine.Random;

[Serializable]
public class CofreScript : MonoBehaviour
{
    public int Open;
    public GameObject MiCofre;

    public virtual void Start ()
    {
        Open = 1;
    }

    public virtual void Update ()
    {
    }
}
