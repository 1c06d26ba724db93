/*
 * Holds the static swap state that inventory slots share: the held slot's sprite and object, plus
 * a final pair that Cuadro only clears. Start resets both sprites to the SpriteNull of
 * SpritesGenerales. Update copies all four static fields into instance fields every frame.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Random = UnityEngine.Random;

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
    public Sprite CopiaCuadroInicial;
    public GameObject CopiaObjetoInicial;
    public Sprite CopiaCuadroFinal;
    public GameObject CopiaObjetoFinal;
    public GameObject ScriptGeneral;

    public virtual void Start ()
    {
        // A CuadroInicial equal to the null sprite means nothing is held. Cuadro compares against
        // its own SpriteNull, so both must be the same sprite asset.
        CuadroInicial = ScriptGeneral.GetComponent<SpritesGenerales>().SpriteNull;
        CuadroFinal = ScriptGeneral.GetComponent<SpritesGenerales>().SpriteNull;
    }

    public virtual void Update ()
    {
        CopiaCuadroInicial = CuadroInicial;
        CopiaObjetoInicial = ObjetoInicial;
        CopiaCuadroFinal = CuadroFinal;
        CopiaObjetoFinal = ObjetoFinal;
    }
}
