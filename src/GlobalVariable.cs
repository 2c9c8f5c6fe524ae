/*
 * Holds game-wide state as static fields, so every script reads and writes the same values.
 * Because static fields belong to the type and not to any scene object, the values carry over
 * between scene loads. Nothing in this class resets them, so each starting value applies once per
 * run.
 */
using UnityEngine;

public class GlobalVariable : MonoBehaviour {

    public static int MakePlatformSolid = 1;
    public static int rightclick = 0;
    public static int rightclick2 = 0;
    public static int rightclick3 = 0;
    public static int toprightclick = 0;
    public static int score = 2360;
    public static int rainbow = 0;
    public static int rainbowcounter = -1;
    public static bool switchrainbow = true;
    public static int whichpattern = 0;
    public static int howmanytimes = 0;

    /// <summary>
    /// boostmeterposition is both the energy level and the bar width that HealthBar sets. HealthBar
    /// caps it at 420 plus extraenergycounter and loads the ebar scene at 54 or below.
    /// </summary>
    public static int boostmeterposition = 695;
    public static int playerlives = 3;
    public static string name = "";
    public static int patternswitch = 0;
    public static int fuckthis = 0;

    public static int jessieselect = 0;
    public static int alexselect = 0;
    public static int namelength = 0;
    public static int letterpress = 0;
    public static int namenotentered = 0;
    public static int overlay = 0;
    public static int rainbowbackground = 0;

    public static int linemode = 0;
    public static int addPoints_toScore = 1;
    public static int number = 0;

    public static int sidespin = 0;
    public static int hastrickhappened = 0;

    public static int timesincetrick = 0;
    public static int numberofrotations = 0;

    public static int drawlineenabled = 0;

    public static int extraenergycounter = 0; //used to fill boost meter beyond max

    /// <summary>
    /// In ButtonClick, levelselect 1 to 5 picks a level scene and 6 picks the win screen. collide
    /// raises it by one when the player reaches the goal.
    /// </summary>
    public static int levelselect = 1;
    public static int enablemusic = 1;
    public static int enablesoundfx = 1;
    public static int enablewallparticleffects = 1;

    public static int hidediamonds = 0;
    public static int diamondcounter = 0;
    public static int enablerailgrind = 0;

    public static int enabletextoutline = 0;
    public static int enabletextoutlinetimer = 0;

    public static int changemusictrack = 0;

    public static int havewon = 0;

}
