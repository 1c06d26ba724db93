/*
 * Publishes the sprites assigned in the inspector as static references, so other scripts can
 * identify items by comparing an Image's sprite with them. Awake copies each one. Because Unity
 * runs Awake before Start, scripts such as TablonSelect can read these statics in their own Start.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class SpritesGenerales : MonoBehaviour
{
    public Sprite SpriteMadera;
    [System.NonSerialized]
    public static Sprite Madera;
    public Sprite SpriteSetaRoja;
    [System.NonSerialized]
    public static Sprite SetaRoja;
    public Sprite SpriteNull;
    [System.NonSerialized]
    public static Sprite Null;
    public Sprite SpriteIron;
    [System.NonSerialized]
    public static Sprite Iron;
    public Sprite SpriteHacha;
    [System.NonSerialized]
    public static Sprite Hacha;
    public Sprite SpriteLanza;
    [System.NonSerialized]
    public static Sprite Lanza;
    public Sprite SpriteCuenco;
    [System.NonSerialized]
    public static Sprite Cuenco;
    public Sprite SpriteTablon;
    [System.NonSerialized]
    public static Sprite Tablon;
    public Sprite SpritePalo;
    [System.NonSerialized]
    public static Sprite Palo;
    public Sprite SpritePicoMadera;
    [System.NonSerialized]
    public static Sprite PicoMadera;

    /// <summary>
    /// If more than one instance exists, the last one to wake overwrites every static; until one
    /// wakes, they are all null.
    /// </summary>
    public virtual void Awake()
    {
        Madera = SpriteMadera;
        Iron = SpriteIron;
        SetaRoja = SpriteSetaRoja;
        Null = SpriteNull;
        Hacha = SpriteHacha;
        Lanza = SpriteLanza;
        Cuenco = SpriteCuenco;
        Tablon = SpriteTablon;
        Palo = SpritePalo;
        PicoMadera = SpritePicoMadera;
    }

    public virtual void Update()
    {
    }
}
