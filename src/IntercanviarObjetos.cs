using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Random = UnityEngine.Random;

/// <summary>
/// Static state for a swap in progress. CuadroInicial equal to the null sprite means nothing is
/// held.
/// </summary>
[Serializable]
public class IntercanviarObjetos : MonoBehaviour
{
    [NonSerialized]
    public static Sprite CuadroInicial;
    [NonSerialized]
    public static GameObject ObjetoInicial;
    [NonSerialized]
    public static Sprite CuadroFinal;
    [NonSerialized]
    public static GameObject ObjetoFinal;
    public Sprite dd;
    public GameObject ee;
    public Sprite dd_Final;
    public GameObject ee_Final;
    public GameObject ScriptGeneral;

    public virtual void Start ()
    {
        // Needs SpritesGenerales on ScriptGeneral. Before this runs, CuadroInicial is null, not
        // the null sprite.
        CuadroInicial = ScriptGeneral.GetComponent<SpritesGenerales>().SpriteNull;
        CuadroFinal = ScriptGeneral.GetComponent<SpritesGenerales>().SpriteNull;
    }

    public virtual void Update ()
    {
        // These fields only copy the statics for the Inspector. Changing them has no effect.
        dd = CuadroInicial;
        ee = ObjetoInicial;
        dd_Final = CuadroFinal;
        ee_Final = ObjetoFinal;
    }
}
