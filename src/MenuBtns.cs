/*
 * Handles mouse presses on the main menu and on the world and level selection screens, moving,
 * scaling and rotating named scene objects with iTween. Each press first goes to BtnClicks, which
 * hit-tests GUITexture buttons against the screen position and calls the static Menu_Vallavex,
 * Menu_Bramevo and Menu helpers to switch pages. The same press is then raycast into the 3D scene
 * to catch the five world cubes and the world back button. Picking a world stores its number in
 * the static count, parks its cube, hides its partner cube and slides in that world's eight level
 * tiles. The back button reads count together with SelectLevelNew.movingLevels to undo that. A
 * flag ignores further presses for 0.5 seconds until Makefalse clears it.
 */
using UnityEngine;
 
public class MenuBtns : MonoBehaviour
{
    /// <summary>
    /// Number of the last world cube clicked, 1 to 5, and 0 until one is clicked. It is static, so
    /// every instance shares it. The back-button branch reads it to choose which cube parent to
    /// restore, and Bgset gets count - 1 as its index.
    /// </summary>
    public static int count;
    /// <summary>
    /// One background per world, indexed by world number minus one, so element 0 belongs to
    /// World1Cube. With an empty array, Bgset and Allbgsdown do nothing.
    /// </summary>
    public GameObject[] Levelbg;
    /// <summary>
    /// Assigned this in Start, so it refers to the instance that started most recently and is null
    /// before any Start has run.
    /// </summary>
    public static MenuBtns Mee;
    void Start()
    {
        Mee = this;
        if (Menu.Isdialymode)
        {
        
        }
    }
    /// <summary>
    /// Reused on every press; it holds only the latest raycast result.
    /// </summary>
    RaycastHit hit;
    Ray ray;
    /// <summary>
    /// Debounce flag. It is true for 0.5 s after a handled press, and while it is true Update
    /// ignores new presses.
    /// </summary>
    bool Isclicked = false;
    void Update()
    {
        // Only the frame in which the left button goes down counts. A press inside the 0.5 s
        // window is dropped entirely, both the GUI checks and the raycast.
        if (Input.GetMouseButtonDown(0) && !Isclicked)
        {
            // GUI buttons are checked before the flag is set and before the raycast. One press can
            // therefore both trigger a GUITexture button and hit a 3D collider.
            BtnClicks(Input.mousePosition);
            Isclicked = true;
            // Invoke finds Makefalse by its name string. Renaming that method without changing
            // this string would leave Isclicked true and block every later press.
            Invoke("Makefalse", 0.5f);

            // Camera.main must exist in the scene for this ray to be built.
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            // Only colliders within 100 units along the ray count. The branches below compare
            // hit.transform.name against fixed object names, and a single hit can match at most
            // one of them.
            if (Physics.Raycast(ray, out hit, 100))
            {
                // Returns from a world's level grid to the world selection, reversing what the
                // WorldNCube branches below did.
                if (hit.transform.name == "WorldBackBtn")
                {
                    // Press pulse: the button scales to 0.8, then back to 1 after a 0.12 s delay.
                    iTween.ScaleTo(GameObject.Find("WorldBackBtn"), iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5));
                    iTween.ScaleTo(GameObject.Find("WorldBackBtn"), iTween.Hash("x", 1, "y", 1, "time", 0.5, "delay", 0.12));
                    Menu_Bramevo.LevelSelectionUp();
                    // Drops the back button to y -4. The select branches raise it to 3.5 to show
                    // it.
                    iTween.MoveTo(GameObject.Find("WorldBackBtn"), iTween.Hash("y", -4, "time", 0.5, "easetype", "linear"));
                    iTween.MoveTo(GameObject.Find("backSelLevel"), iTween.Hash("y", 3, "time", 1, "easetype", "linear"));

                    // The page arrows and the levels object return to y 0.45. The select branches
                    // push the arrows to -5 and levels to -2.
                    iTween.MoveTo(GameObject.Find("nextSelLevel"), iTween.Hash("y", 0.45, "time", 1, "easetype", "linear"));
                    iTween.MoveTo(GameObject.Find("levels"), iTween.Hash("y", 0.45, "time", 1, "easetype", "linear"));
                    iTween.MoveTo(GameObject.Find("prevSelLevel"), iTween.Hash("y", 0.45, "time", 1, "easetype", "linear"));
                    // Every world title goes back to y -2, including the one the select branch
                    // raised to 1.98.
                    iTween.MoveTo(GameObject.Find("world1"), iTween.Hash("y", -2, "time", 0.5, "easetype", iTween.EaseType.linear));
                    iTween.MoveTo(GameObject.Find("world2"), iTween.Hash("y", -2, "time", 0.5, "easetype", iTween.EaseType.linear));
                    iTween.MoveTo(GameObject.Find("world3"), iTween.Hash("y", -2, "time", 0.5, "easetype", iTween.EaseType.linear));
                    iTween.MoveTo(GameObject.Find("world4"), iTween.Hash("y", -2, "time", 0.5, "easetype", iTween.EaseType.linear));
                    iTween.MoveTo(GameObject.Find("world5"), iTween.Hash("y", -2, "time", 0.5, "easetype", iTween.EaseType.linear));

                    // backSelLevel ends at 0.9, the same height PlaylvlBtn gives it when world
                    // selection first opens.
                    iTween.MoveTo(GameObject.Find("backSelLevel"), iTween.Hash("y", 0.9, "time", 1, "easetype", "linear"));
                    // All 40 level tiles are sent away whichever world was open. Top rows go to y
                    // 10 and bottom rows to y -10, and each tile keeps the x it had when shown.
                    // Tile n belongs to world (n-1)/8+1, so Level21 is world 3's fifth tile, on
                    // the bottom row.
                    iTween.MoveTo(GameObject.Find("Level1"), iTween.Hash("x", 0.2, "y", 10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level2"), iTween.Hash("x", 0.35, "y", 10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level3"), iTween.Hash("x", 0.5, "y", 10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level4"), iTween.Hash("x", 0.65, "y", 10, "time", 0.8));

                    iTween.MoveTo(GameObject.Find("Level5"), iTween.Hash("x", 0.27, "y", -10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level6"), iTween.Hash("x", 0.42, "y", -10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level7"), iTween.Hash("x", 0.57, "y", -10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level8"), iTween.Hash("x", 0.71, "y", -10, "time", 0.8));


                    iTween.MoveTo(GameObject.Find("Level9"), iTween.Hash("x", 0.2, "y", 10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level10"), iTween.Hash("x", 0.35, "y", 10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level11"), iTween.Hash("x", 0.5, "y", 10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level12"), iTween.Hash("x", 0.65, "y", 10, "time", 0.8));

                    iTween.MoveTo(GameObject.Find("Level13"), iTween.Hash("x", 0.27, "y", -10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level14"), iTween.Hash("x", 0.42, "y", -10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level15"), iTween.Hash("x", 0.57, "y", -10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level16"), iTween.Hash("x", 0.71, "y", -10, "time", 0.8));

                    iTween.MoveTo(GameObject.Find("Level17"), iTween.Hash("x", 0.2, "y", 10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level18"), iTween.Hash("x", 0.35, "y", 10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level19"), iTween.Hash("x", 0.5, "y", 10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level20"), iTween.Hash("x", 0.65, "y", 10, "time", 0.8));

                    iTween.MoveTo(GameObject.Find("Level21"), iTween.Hash("x", 0.27, "y", -10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level22"), iTween.Hash("x", 0.42, "y", -10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level23"), iTween.Hash("x", 0.57, "y", -10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level24"), iTween.Hash("x", 0.71, "y", -10, "time", 0.8));

                    iTween.MoveTo(GameObject.Find("Level25"), iTween.Hash("x", 0.2, "y", 10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level26"), iTween.Hash("x", 0.35, "y", 10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level27"), iTween.Hash("x", 0.5, "y", 10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level28"), iTween.Hash("x", 0.65, "y", 10, "time", 0.8));

                    iTween.MoveTo(GameObject.Find("Level29"), iTween.Hash("x", 0.27, "y", -10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level30"), iTween.Hash("x", 0.42, "y", -10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level31"), iTween.Hash("x", 0.57, "y", -10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level32"), iTween.Hash("x", 0.71, "y", -10, "time", 0.8));

                    iTween.MoveTo(GameObject.Find("Level33"), iTween.Hash("x", 0.2, "y", 10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level34"), iTween.Hash("x", 0.35, "y", 10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level35"), iTween.Hash("x", 0.5, "y", 10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level36"), iTween.Hash("x", 0.65, "y", 10, "time", 0.8));

                    iTween.MoveTo(GameObject.Find("Level37"), iTween.Hash("x", 0.27, "y", -10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level38"), iTween.Hash("x", 0.42, "y", -10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level39"), iTween.Hash("x", 0.57, "y", -10, "time", 0.8));
                    iTween.MoveTo(GameObject.Find("Level40"), iTween.Hash("x", 0.71, "y", -10, "time", 0.8));
                    // movingLevels gives the page of world cubes, and count gives the cube that
                    // was opened. Worlds 1 and 2 hide each other, as do 3 and 4. If count is not
                    // on the current page, for example movingLevels 1 with count 3, no cube is
                    // restored.
                    if (SelectLevelNew.movingLevels == 1)
                    {
                        if (count == 1)
                        {
                            // World1CubeParent goes back to x -2.6, y 1 and full scale.
                            // World2CubeParent's scale, which World1Cube set to 0, is restored
                            // instantly with time 0.
                            iTween.MoveTo(GameObject.Find("World1CubeParent"), iTween.Hash("x", -2.6, "y", 1, "time", 1));
                            iTween.ScaleTo(GameObject.Find("World1CubeParent"), iTween.Hash("x", 1, "y", 1, "z", 1, "time", 1, "delay", 0.05));
                            iTween.ScaleTo(GameObject.Find("World2CubeParent"), iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0));
                        }
                        if (count == 2)
                        {
                            // Restores World2CubeParent at x 2, y 0 and full scale, and gives
                            // World1CubeParent its scale back.
                            iTween.MoveTo(GameObject.Find("World2CubeParent"), iTween.Hash("x", 2, "y", 0, "time", 1));
                            iTween.ScaleTo(GameObject.Find("World2CubeParent"), iTween.Hash("x", 1, "y", 1, "z", 1, "time", 1, "delay", 0.05));
                            // Snaps the rotation to y 0 at once, undoing the -60 applied when
                            // World2Cube was picked.
                            iTween.RotateTo(GameObject.Find("World2CubeParent"), iTween.Hash("y", 0, "time", 0));
                            iTween.ScaleTo(GameObject.Find("World1CubeParent"), iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0));
                        }
                    }
                    else if (SelectLevelNew.movingLevels == 2)
                    {
                        if (count == 3)
                        {
                            // Restores World3CubeParent at x -2, y 0, and instantly restores
                            // World4CubeParent, which World3Cube shrank to 0.
                            iTween.MoveTo(GameObject.Find("World3CubeParent"), iTween.Hash("x", -2, "y", 0, "time", 1));
                            iTween.ScaleTo(GameObject.Find("World3CubeParent"), iTween.Hash("x", 1, "y", 1, "z", 1, "time", 1, "delay", 0.05));
                            iTween.ScaleTo(GameObject.Find("World4CubeParent"), iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0));
                        }
                        if (count == 4)
                        {
                            // Restores World4CubeParent at x 2.5, y 0.3 and full scale.
                            iTween.MoveTo(GameObject.Find("World4CubeParent"), iTween.Hash("x", 2.5, "y", 0.3, "time", 1));
                            iTween.ScaleTo(GameObject.Find("World4CubeParent"), iTween.Hash("x", 1, "y", 1, "z", 1, "time", 1, "delay", 0.05));
                            // Sets y rotation to 330 at once; the select branch had turned it to
                            // -100 over 0.5 s.
                            iTween.RotateTo(GameObject.Find("World4CubeParent"), iTween.Hash("y", 330, "time", 0));
                            iTween.ScaleTo(GameObject.Find("World3CubeParent"), iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0));
                        }
                    }
                    else if (SelectLevelNew.movingLevels == 3)
                    {
                        // World 5 is alone on its page and hid no partner, so only its own cube is
                        // restored, whatever count holds.
                        iTween.MoveTo(GameObject.Find("World5CubeParent"), iTween.Hash("x", 0, "y", 0.3, "time", 1));
                        iTween.ScaleTo(GameObject.Find("World5CubeParent"), iTween.Hash("x", 1, "y", 1, "z", 1, "time", 1, "delay", 0.05));
                    }
                    // Lowers every world background, including the one Bgset raised when the world
                    // was picked.
                    Allbgsdown();
                }
                // Opens world 1: parks and shrinks its cube, hides the page arrows and
                // World2CubeParent, shows the back button and title, raises background 0 and
                // brings in Level1 to Level8.
                if (hit.transform.name == "World1Cube")
                {
                    // The levels object drops to -2 here. The back branch returns it to 0.45.
                    iTween.MoveTo(GameObject.Find("levels"), iTween.Hash("y", -2, "time", 1, "easetype", iTween.EaseType.linear));
                    print("world1 clicked");
                    // Must be set before Bgset(count - 1) below, which reads it and raises
                    // background 0.
                    count = 1;
                    print("count:" + count);
                    // The cube moves to the top-left corner over 0.5 s after a 0.05 s delay while
                    // shrinking to 0.2 scale.
                    iTween.MoveTo(GameObject.Find("World1CubeParent"), iTween.Hash("x", -3.7, "y", 3.7, "time", 0.5, "delay", 0.05, "easetype", "linear"));
                    iTween.ScaleTo(GameObject.Find("World1CubeParent"), iTween.Hash("x", 0.2, "y", 0.2, "z", 0.2));
                    iTween.MoveTo(GameObject.Find("nextSelLevel"), iTween.Hash("y", -5, "time", 1, "easetype", "linear"));
                    iTween.MoveTo(GameObject.Find("prevSelLevel"), iTween.Hash("y", -5, "time", 1, "easetype", "linear"));
                    // The back button rises to 3.5 so it can be pressed. The page arrows leave at
                    // the same time, so the only way back to world selection is WorldBackBtn.
                    iTween.MoveTo(GameObject.Find("WorldBackBtn"), iTween.Hash("y", 3.5, "time", 0.5, "easetype", "linear"));


                    iTween.MoveTo(GameObject.Find("backSelLevel"), iTween.Hash("y", 3, "time", 1, "easetype", "linear"));

                    // With time 0 the partner cube vanishes immediately. The back branch for count
                    // 1 restores it.
                    iTween.ScaleTo(GameObject.Find("World2CubeParent"), iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0));
                    // The world1 title rises to 1.98, and the back branch lowers it to -2 again.
                    iTween.MoveTo(GameObject.Find("world1"), iTween.Hash("y", 1.98, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
                    Bgset(count - 1);
                    
                    // Top row at y 0.48 with x from 0.2 to 0.65, bottom row at y 0.1 with x from
                    // 0.27 to 0.71. Each column starts 0.1 s after the one to its left, from 0.5 s
                    // to 0.8 s, so tiles arrive left to right in pairs.
                    iTween.MoveTo(GameObject.Find("Level1"), iTween.Hash("x", 0.2, "y", 0.48, "time", 0.8, "delay",0.5));
                    iTween.MoveTo(GameObject.Find("Level2"), iTween.Hash("x", 0.35, "y", 0.48, "time", 0.8, "delay",0.6));
                    iTween.MoveTo(GameObject.Find("Level3"), iTween.Hash("x", 0.5, "y", 0.48, "time", 0.8, "delay",0.7));
                    iTween.MoveTo(GameObject.Find("Level4"), iTween.Hash("x", 0.65, "y", 0.48, "time", 0.8, "delay",0.8));

                    iTween.MoveTo(GameObject.Find("Level5"), iTween.Hash("x", 0.27, "y", 0.1, "time", 0.8, "delay",0.5));
                    iTween.MoveTo(GameObject.Find("Level6"), iTween.Hash("x", 0.42, "y", 0.1, "time", 0.8, "delay",0.6));
                    iTween.MoveTo(GameObject.Find("Level7"), iTween.Hash("x", 0.57, "y", 0.1, "time", 0.8, "delay",0.7));
                    iTween.MoveTo(GameObject.Find("Level8"), iTween.Hash("x", 0.71, "y", 0.1, "time", 0.8, "delay",0.8));
                }
                // Same as World1Cube for world 2: tiles Level9 to Level16, background 1,
                // World1CubeParent hidden, and the cube turned to y -60 as it shrinks.
                if (hit.transform.name == "World2Cube")
                {
                    iTween.MoveTo(GameObject.Find("levels"), iTween.Hash("y", -2, "time", 1, "easetype", iTween.EaseType.linear));
                    print("world2 clicked");
                    count = 2;
                    print("count:" + count);
                    iTween.MoveTo(GameObject.Find("World2CubeParent"), iTween.Hash("x", -3.7, "y", 3.6, "time", 0.5, "delay", 0.05, "easetype", "linear"));
                    iTween.ScaleTo(GameObject.Find("World2CubeParent"), iTween.Hash("x", 0.2, "y", 0.2, "z", 0.2));
                    // The back branch resets this rotation to 0 when movingLevels is 1 and count
                    // is 2.
                    iTween.RotateTo(GameObject.Find("World2CubeParent"), iTween.Hash("y", -60, "time", 0.5));
                    iTween.MoveTo(GameObject.Find("nextSelLevel"), iTween.Hash("y", -5, "time", 1, "easetype", "linear"));
                    iTween.MoveTo(GameObject.Find("prevSelLevel"), iTween.Hash("y", -5, "time", 1, "easetype", "linear"));
                    iTween.MoveTo(GameObject.Find("WorldBackBtn"), iTween.Hash("y", 3.5, "time", 0.5, "easetype", "linear"));

                    iTween.MoveTo(GameObject.Find("backSelLevel"), iTween.Hash("y", 3, "time", 1, "easetype", "linear"));
                    iTween.ScaleTo(GameObject.Find("World1CubeParent"), iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0));
                    iTween.MoveTo(GameObject.Find("world2"), iTween.Hash("y", 1.98, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
                    Bgset(count - 1);
                    iTween.MoveTo(GameObject.Find("Level9"), iTween.Hash("x", 0.2, "y", 0.48, "time", 0.8,"delay",0.5));
                    iTween.MoveTo(GameObject.Find("Level10"), iTween.Hash("x", 0.35, "y", 0.48, "time", 0.8, "delay", 0.6));
                    iTween.MoveTo(GameObject.Find("Level11"), iTween.Hash("x", 0.5, "y", 0.48, "time", 0.8, "delay", 0.7));
                    iTween.MoveTo(GameObject.Find("Level12"), iTween.Hash("x", 0.65, "y", 0.48, "time", 0.8, "delay", 0.8));

                    iTween.MoveTo(GameObject.Find("Level13"), iTween.Hash("x", 0.27, "y", 0.1, "time", 0.8, "delay", 0.5));
                    iTween.MoveTo(GameObject.Find("Level14"), iTween.Hash("x", 0.42, "y", 0.1, "time", 0.8, "delay", 0.6));
                    iTween.MoveTo(GameObject.Find("Level15"), iTween.Hash("x", 0.57, "y", 0.1, "time", 0.8, "delay", 0.7));
                    iTween.MoveTo(GameObject.Find("Level16"), iTween.Hash("x", 0.71, "y", 0.1, "time", 0.8, "delay", 0.8));
                }
                // Same pattern for world 3: tiles Level17 to Level24, background 2, and
                // World4CubeParent hidden. No rotation is applied.
                if (hit.transform.name == "World3Cube")
                {
                    iTween.MoveTo(GameObject.Find("levels"), iTween.Hash("y", -2, "time", 1, "easetype", iTween.EaseType.linear));
                    print("world3 clicked");
                    count = 3;
                    print("count:" + count);
                    iTween.MoveTo(GameObject.Find("World3CubeParent"), iTween.Hash("x", -3.7, "y", 3.6, "time", 0.5, "delay", 0.05, "easetype", "linear"));
                    iTween.ScaleTo(GameObject.Find("World3CubeParent"), iTween.Hash("x", 0.2, "y", 0.2, "z", 0.2));
                    iTween.MoveTo(GameObject.Find("nextSelLevel"), iTween.Hash("y", -5, "time", 1, "easetype", "linear"));
                    iTween.MoveTo(GameObject.Find("prevSelLevel"), iTween.Hash("y", -5, "time", 1, "easetype", "linear"));
                    iTween.MoveTo(GameObject.Find("WorldBackBtn"), iTween.Hash("y", 3.5, "time", 0.5, "easetype", "linear"));

                    iTween.MoveTo(GameObject.Find("backSelLevel"), iTween.Hash("y", 3, "time", 1, "easetype", "linear"));

                    // Hides World4CubeParent, which the back branch for count 3 restores.
                    iTween.ScaleTo(GameObject.Find("World4CubeParent"), iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0));
                    iTween.MoveTo(GameObject.Find("world3"), iTween.Hash("y", 1.98, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
                    Bgset(count - 1);
                    iTween.MoveTo(GameObject.Find("Level17"), iTween.Hash("x", 0.2, "y", 0.48, "time", 0.8,"delay",0.5));
                    iTween.MoveTo(GameObject.Find("Level18"), iTween.Hash("x", 0.35, "y", 0.48, "time", 0.8, "delay", 0.6));
                    iTween.MoveTo(GameObject.Find("Level19"), iTween.Hash("x", 0.5, "y", 0.48, "time", 0.8, "delay", 0.7));
                    iTween.MoveTo(GameObject.Find("Level20"), iTween.Hash("x", 0.65, "y", 0.48, "time", 0.8, "delay", 0.8));

                    iTween.MoveTo(GameObject.Find("Level21"), iTween.Hash("x", 0.27, "y", 0.1, "time", 0.8, "delay", 0.5));
                    iTween.MoveTo(GameObject.Find("Level22"), iTween.Hash("x", 0.42, "y", 0.1, "time", 0.8, "delay", 0.6));
                    iTween.MoveTo(GameObject.Find("Level23"), iTween.Hash("x", 0.57, "y", 0.1, "time", 0.8, "delay", 0.7));
                    iTween.MoveTo(GameObject.Find("Level24"), iTween.Hash("x", 0.71, "y", 0.1, "time", 0.8, "delay", 0.8));
                }
                // Same pattern for world 4: tiles Level25 to Level32, background 3,
                // World3CubeParent hidden, and the cube parked at x -3.6 and turned to y -100.
                if (hit.transform.name == "World4Cube")
                {
                    iTween.MoveTo(GameObject.Find("levels"), iTween.Hash("y", -2, "time", 1, "easetype", iTween.EaseType.linear));
                    print("world4 clicked");
                    count = 4;
                    print("count:" + count);
                    iTween.MoveTo(GameObject.Find("World4CubeParent"), iTween.Hash("x", -3.6, "y", 3.6, "time", 0.5, "delay", 0.05, "easetype", "linear"));
                    iTween.ScaleTo(GameObject.Find("World4CubeParent"), iTween.Hash("x", 0.2, "y", 0.2, "z", 0.2));
                    // The back branch sets this rotation to 330 rather than returning to a
                    // previous value.
                    iTween.RotateTo(GameObject.Find("World4CubeParent"), iTween.Hash("y", -100, "time", 0.5));
                    iTween.MoveTo(GameObject.Find("nextSelLevel"), iTween.Hash("y", -5, "time", 1, "easetype", "linear"));
                    iTween.MoveTo(GameObject.Find("prevSelLevel"), iTween.Hash("y", -5, "time", 1, "easetype", "linear"));
                    iTween.MoveTo(GameObject.Find("WorldBackBtn"), iTween.Hash("y", 3.5, "time", 0.5, "easetype", "linear"));
                    iTween.MoveTo(GameObject.Find("backSelLevel"), iTween.Hash("y", 3, "time", 1, "easetype", "linear"));
                    iTween.ScaleTo(GameObject.Find("World3CubeParent"), iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0));
                    iTween.MoveTo(GameObject.Find("world4"), iTween.Hash("y", 1.98, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
                    Bgset(count - 1);
                    iTween.MoveTo(GameObject.Find("Level25"), iTween.Hash("x", 0.2, "y", 0.48, "time", 0.8, "delay", 0.5));
                    iTween.MoveTo(GameObject.Find("Level26"), iTween.Hash("x", 0.35, "y", 0.48, "time", 0.8, "delay", 0.6));
                    iTween.MoveTo(GameObject.Find("Level27"), iTween.Hash("x", 0.5, "y", 0.48, "time", 0.8, "delay", 0.7));
                    iTween.MoveTo(GameObject.Find("Level28"), iTween.Hash("x", 0.65, "y", 0.48, "time", 0.8, "delay", 0.8));

                    iTween.MoveTo(GameObject.Find("Level29"), iTween.Hash("x", 0.27, "y", 0.1, "time", 0.8, "delay", 0.5));
                    iTween.MoveTo(GameObject.Find("Level30"), iTween.Hash("x", 0.42, "y", 0.1, "time", 0.8, "delay", 0.6));
                    iTween.MoveTo(GameObject.Find("Level31"), iTween.Hash("x", 0.57, "y", 0.1, "time", 0.8, "delay", 0.7));
                    iTween.MoveTo(GameObject.Find("Level32"), iTween.Hash("x", 0.71, "y", 0.1, "time", 0.8, "delay", 0.8));
                }
                // Same pattern for world 5: tiles Level33 to Level40 and background 4. No partner
                // cube is hidden, because world 5 has none on its page.
                if (hit.transform.name == "World5Cube")
                {
                    iTween.MoveTo(GameObject.Find("levels"), iTween.Hash("y", -2, "time", 1, "easetype", iTween.EaseType.linear));
                    print("world5 clicked");
                    count = 5;
                    print("count:" + count);
                    iTween.MoveTo(GameObject.Find("World5CubeParent"), iTween.Hash("x", -3.7, "y", 3.7, "time", 0.5, "delay", 0.05, "easetype", "linear"));
                    iTween.ScaleTo(GameObject.Find("World5CubeParent"), iTween.Hash("x", 0.2, "y", 0.2, "z", 0.2));
                    iTween.MoveTo(GameObject.Find("nextSelLevel"), iTween.Hash("y", -5, "time", 1, "easetype", "linear"));
                    iTween.MoveTo(GameObject.Find("prevSelLevel"), iTween.Hash("y", -5, "time", 1, "easetype", "linear"));
                    iTween.MoveTo(GameObject.Find("WorldBackBtn"), iTween.Hash("y", 3.5, "time", 0.5, "easetype", "linear"));
                    iTween.MoveTo(GameObject.Find("backSelLevel"), iTween.Hash("y", 3, "time", 1, "easetype", "linear"));
                    iTween.MoveTo(GameObject.Find("world5"), iTween.Hash("y", 1.98, "time", 0.5, "delay", 0, "easetype", iTween.EaseType.linear));
                    // With five backgrounds, count 5 raises element 4 and lowers elements 0 to 3.
                    Bgset(count - 1);
                    iTween.MoveTo(GameObject.Find("Level33"), iTween.Hash("x", 0.2, "y", 0.48, "time", 0.8, "delay", 0.5));
                    iTween.MoveTo(GameObject.Find("Level34"), iTween.Hash("x", 0.35, "y", 0.48, "time", 0.8, "delay", 0.6));
                    iTween.MoveTo(GameObject.Find("Level35"), iTween.Hash("x", 0.5, "y", 0.48, "time", 0.8, "delay", 0.7));
                    iTween.MoveTo(GameObject.Find("Level36"), iTween.Hash("x", 0.65, "y", 0.48, "time", 0.8, "delay", 0.8));

                    iTween.MoveTo(GameObject.Find("Level37"), iTween.Hash("x", 0.27, "y", 0.1, "time", 0.8, "delay", 0.5));
                    iTween.MoveTo(GameObject.Find("Level38"), iTween.Hash("x", 0.42, "y", 0.1, "time", 0.8, "delay", 0.6));
                    iTween.MoveTo(GameObject.Find("Level39"), iTween.Hash("x", 0.57, "y", 0.1, "time", 0.8, "delay", 0.7));
                    iTween.MoveTo(GameObject.Find("Level40"), iTween.Hash("x", 0.71, "y", 0.1, "time", 0.8, "delay", 0.8));
                }
            }

        }
    
    }
    /// <summary>
    /// Called through Invoke 0.5 s after a handled press, reopening input in Update.
    /// </summary>
    void Makefalse()
    {
        Isclicked = false;

    }
    /// <summary>
    /// Checks the press against GUITexture screen areas. The main-menu group runs only while
    /// Menu_Vallavex.InMenuActive is set and CurrentPage is "menu", and its else-if chain lets the
    /// first matching button win, in the listed order. The daily-popup and upgrade chain runs on
    /// every press after that, so dailypopupclose is looked up on every call and must exist, or
    /// GetComponent on a null result throws.
    /// </summary>
    void BtnClicks(Vector2 position)
    {
        if (Menu_Vallavex.InMenuActive && Menu_Vallavex.CurrentPage == "menu")
        {
            // Options opens the settings page: it sets InOptionsActive, hides the menu page and
            // raises the settings page.
            if (GameObject.Find("OptionBtn").GetComponent<GUITexture>().HitTest(position) && !Isclicked)
            {
                // Press pulse on a GUITexture button: scale toward -0.02, then back to 0 after a
                // 0.12 s delay.
                iTween.ScaleTo(GameObject.Find("OptionBtn"), iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5));
                iTween.ScaleTo(GameObject.Find("OptionBtn"), iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", 0.12));
                Menu_Vallavex.InOptionsActive = true;
                Menu_Bramevo.MenuPageDown();
                Menu_Bramevo.SettingsPageUp();

            }
            else if (GameObject.Find("PlaylvlBtn").GetComponent<GUITexture>().HitTest(position) && !Isclicked)
            {
                // Play hides the menu, opens world selection, raises the store and more buttons
                // through Menu.Mee, and dims Cube to alpha 0.3. It also places the arrows at 0.45
                // and backSelLevel at 0.9, the heights the back branch in Update returns them to.
                iTween.ScaleTo(GameObject.Find("PlaylvlBtn"), iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5));
                iTween.ScaleTo(GameObject.Find("PlaylvlBtn"), iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", 0.12));
                Menu_Bramevo.MenuPageDown();
                Menu_Vallavex.levelSelectionUp();
                Menu.Mee.Setstoremoreup();
                iTween.FadeTo(GameObject.Find("Cube"), iTween.Hash("alpha", 0.3, "time", 0.5));
                iTween.MoveTo(GameObject.Find("backSelLevel"), iTween.Hash("y", 0.9, "time", 1, "easetype", "linear"));
                iTween.MoveTo(GameObject.Find("nextSelLevel"), iTween.Hash("y", 0.45, "time", 1, "easetype", "linear"));
                iTween.MoveTo(GameObject.Find("prevSelLevel"), iTween.Hash("y", 0.45, "time", 1, "easetype", "linear")); 
                // Leaving "menu" disables this whole group and the upgrade test on later presses,
                // until CurrentPage is set back elsewhere.
                Menu_Vallavex.CurrentPage = "themeselection";
            }
            else if (GameObject.Find("UserlvlBtn").GetComponent<GUITexture>().HitTest(position) && !Isclicked)
            {
                // The x pulse is -0.005 here, smaller than the -0.02 used for the other buttons.
                iTween.ScaleTo(GameObject.Find("UserlvlBtn"), iTween.Hash("x", -0.005, "y", -0.02, "time", 0.5));
                iTween.ScaleTo(GameObject.Find("UserlvlBtn"), iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", 0.12));
                
            }
            else if (GameObject.Find("DialyChallengeBtn").GetComponent<GUITexture>().HitTest(position) && !Isclicked)
            {
                iTween.ScaleTo(GameObject.Find("DialyChallengeBtn"), iTween.Hash("x", -0.005, "y", -0.02, "time", 0.5));
                iTween.ScaleTo(GameObject.Find("DialyChallengeBtn"), iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", 0.12));
                
            }
        }
        // Closing the daily popup lowers it, brings the menu page back through MenuPageUp2 and
        // fades Cube to alpha 0.
        if (GameObject.Find("dailypopupclose").GetComponent<GUITexture>().HitTest(position) && !Isclicked)
        {
            iTween.ScaleTo(GameObject.Find("dailypopupclose"), iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5));
            iTween.ScaleTo(GameObject.Find("dailypopupclose"), iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", 0.12));
            Menu_Vallavex.DailychallangeDown();
            Menu_Bramevo.MenuPageUp2();
            iTween.FadeTo(GameObject.Find("Cube"), iTween.Hash("alpha", 0, "time", 0.5));
        }
        else if (GameObject.Find("DialychallengePlaylvlBtn").GetComponent<GUITexture>().HitTest(position) && !Isclicked)
        {
            // Pulses the daily challenge play button before setting the daily-mode flag.
            iTween.ScaleTo(GameObject.Find("DialychallengePlaylvlBtn"), iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5));
            iTween.ScaleTo(GameObject.Find("DialychallengePlaylvlBtn"), iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", 0.12));
            print(" daily mode 1??");
            // Sets the static daily-mode flag on Menu. This branch does nothing else beyond the
            // press pulse.
            Menu.Isdialymode = true;
               
        }
        else if (GameObject.Find("Upgradebtn1").GetComponent<GUITexture>().GetScreenRect().Contains(position) && !Isclicked && Menu_Vallavex.CurrentPage == "menu")
        {
            // Reached only when the press falls inside Upgradebtn1's screen rectangle, tested with
            // GetScreenRect().Contains rather than HitTest, while CurrentPage is "menu". It opens
            // the upgrade page and hides the menu.
            iTween.ScaleTo(GameObject.Find("UpgradeBtn"), iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5));
            iTween.ScaleTo(GameObject.Find("UpgradeBtn"), iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", 0.12));
            Menu_Vallavex.upgradePageUp();
            Menu_Bramevo.MenuPageDown();
        }

    }
    /// <summary>
    /// Raises Levelbg[Number] to y 0.98 over 0.5 s and sends every other entry to y -10 over 0.25
    /// s. Callers pass count - 1, so World3Cube raises element 2 and lowers 0, 1, 3 and 4 of a
    /// five-entry array. A Number outside 0 to Length-1 matches no entry and lowers them all.
    /// </summary>
    void Bgset(int Number)
    {
        for (int a = 0; a < Levelbg.Length; a++)
        {
            if (a == Number)
            {
                iTween.MoveTo(Levelbg[a], iTween.Hash("y", 0.98, "time", 0.5, "easetype", "Linear"));
            }
            else
            {
                iTween.MoveTo(Levelbg[a], iTween.Hash("y", -10, "time", 0.25, "easetype", "Linear"));
            }

        }
    }
   /// <summary>
   /// Public, and called from the back-button branch. It sends every background to y -10 over 0.25
   /// s, the same target and timing Bgset uses for the entries it does not raise.
   /// </summary>
   public void Allbgsdown()
    {
        for (int a = 0; a < Levelbg.Length; a++)
        {

            iTween.MoveTo(Levelbg[a], iTween.Hash("y", -10, "time", 0.25, "easetype", "Linear"));

        }
    }
}
