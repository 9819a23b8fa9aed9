/*
 * Runs a horizontally scrolling level-select screen: a strip of sixteen icons is laid out on a
 * shared slider object, and the icons past the player's saved progress are marked locked. Start
 * reads the saved unlock count into the static locks array and then builds the icons and their
 * lock overlays from it. Update turns a press-and-drag in the middle band of the screen into
 * slider movement with decaying glide, and treats a press that lands on an icon and barely moves
 * as a tap on that icon. Taps are checked against the same locks array, so locked icons are
 * filtered out.
 */
using UnityEngine;

public class Chapterselection : MonoBehaviour
{
    GUITexture leftcurton, rightcurton;
    GUITexture title;
    /// <summary>
    /// Icon n is the n-th level tile and reads its lock state from locks[n - 1]; each one is found
    /// by its scene object name in Start and parented to the slider.
    /// </summary>
    GUITexture icon1, icon2, icon3, icon4, icon5, icon6, icon7, icon8, icon9, icon10, icon11, icon12, icon13, icon14, icon15, icon16;
    /// <summary>
    /// Lock overlays exist only for icons 2 to 16, because the first entry of locks starts unlocked
    /// and no saved value re-locks it.
    /// </summary>
    GUITexture lock2, lock3, lock4, lock5, lock6, lock7, lock8, lock9, lock10, lock11, lock12, lock13, lock14, lock15, lock16;
    GUITexture loadingpage;


    /// <summary>
    /// Parent of every icon, so moving only this object's x scrolls the whole row; Update clamps
    /// its x to the range -2.38 to -0.013.
    /// </summary>
    public GameObject sliderpage;
    /// <summary>
    /// True while a press that began inside the drag band is held; Update moves the slider only
    /// while this is set.
    /// </summary>
    bool mousedown;
    /// <summary>
    /// inix is the pointer x from the previous frame, finx the current one and diff their gap in
    /// pixels, so each frame's drag is measured on its own rather than from the start of the press.
    /// </summary>
    float inix, finx, diff;
    Vector3 sliderpos;
    /// <summary>
    /// Per-frame slider step in world units; it is kept after release and shrunk every frame to
    /// give the row its glide.
    /// </summary>
    float outspeed;
    /// <summary>
    /// Set when a press lands on an icon and cleared once any single frame moves the pointer more
    /// than 5 pixels, so a swipe that starts on an icon is not taken as a tap.
    /// </summary>
    bool directclick;
    /// <summary>
    /// Name of the last icon hit by a press, compared on release; it is set to "none" after each
    /// release.
    /// </summary>
    string clickedon = string.Empty;
    /// <summary>
    /// Index i holds whether icon i + 1 is locked (true) or playable (false). Being static, it is
    /// shared by every instance and keeps its values between loads of this screen, so Start only
    /// overwrites it when the saved value is between 1 and 16.
    /// </summary>
    public static bool[] locks = { false, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true };
    // Use this for initialization
    void Start()
    {
        // PlayerPrefs.GetInt gives 0 when the key has never been saved, and 0 matches none of the
        // cases below, so the array keeps its current contents in that case.
        int lockstate = PlayerPrefs.GetInt("archerylocks");
        // Each case n from 1 to 16 unlocks exactly the first n entries and locks the rest. For
        // example, a saved 3 leaves locks[0], locks[1] and locks[2] false, so icons 1 to 3 are
        // playable and lock4 onwards stays visible.
        if (lockstate == 1)
        {
            locks[0] = false; locks[1] = true; locks[2] = true; locks[3] = true; locks[4] = true; locks[5] = true; locks[6] = true; locks[7] = true; locks[8] = true; locks[9] = true; locks[10] = true; locks[11] = true; locks[12] = true; locks[13] = true; locks[14] = true; locks[15] = true;
        }
        if (lockstate == 2)
        {
            locks[0] = false; locks[1] = false; locks[2] = true; locks[3] = true; locks[4] = true; locks[5] = true; locks[6] = true; locks[7] = true; locks[8] = true; locks[9] = true; locks[10] = true; locks[11] = true; locks[12] = true; locks[13] = true; locks[14] = true; locks[15] = true;
        }
        if (lockstate == 3)
        {
            locks[0] = false; locks[1] = false; locks[2] = false; locks[3] = true; locks[4] = true; locks[5] = true; locks[6] = true; locks[7] = true; locks[8] = true; locks[9] = true; locks[10] = true; locks[11] = true; locks[12] = true; locks[13] = true; locks[14] = true; locks[15] = true;
        }
        if (lockstate == 4)
        {
            locks[0] = false; locks[1] = false; locks[2] = false; locks[3] = false; locks[4] = true; locks[5] = true; locks[6] = true; locks[7] = true; locks[8] = true; locks[9] = true; locks[10] = true; locks[11] = true; locks[12] = true; locks[13] = true; locks[14] = true; locks[15] = true;
        }
        if (lockstate == 5)
        {
            locks[0] = false; locks[1] = false; locks[2] = false; locks[3] = false; locks[4] = false; locks[5] = true; locks[6] = true; locks[7] = true; locks[8] = true; locks[9] = true; locks[10] = true; locks[11] = true; locks[12] = true; locks[13] = true; locks[14] = true; locks[15] = true;
        }
        if (lockstate == 6)
        {
            locks[0] = false; locks[1] = false; locks[2] = false; locks[3] = false; locks[4] = false; locks[5] = false; locks[6] = true; locks[7] = true; locks[8] = true; locks[9] = true; locks[10] = true; locks[11] = true; locks[12] = true; locks[13] = true; locks[14] = true; locks[15] = true;
        }
        if (lockstate == 7)
        {
            locks[0] = false; locks[1] = false; locks[2] = false; locks[3] = false; locks[4] = false; locks[5] = false; locks[6] = false; locks[7] = true; locks[8] = true; locks[9] = true; locks[10] = true; locks[11] = true; locks[12] = true; locks[13] = true; locks[14] = true; locks[15] = true;
        }
        if (lockstate == 8)
        {
            locks[0] = false; locks[1] = false; locks[2] = false; locks[3] = false; locks[4] = false; locks[5] = false; locks[6] = false; locks[7] = false; locks[8] = true; locks[9] = true; locks[10] = true; locks[11] = true; locks[12] = true; locks[13] = true; locks[14] = true; locks[15] = true;
        }
        if (lockstate == 9)
        {
            locks[0] = false; locks[1] = false; locks[2] = false; locks[3] = false; locks[4] = false; locks[5] = false; locks[6] = false; locks[7] = false; locks[8] = false; locks[9] = true; locks[10] = true; locks[11] = true; locks[12] = true; locks[13] = true; locks[14] = true; locks[15] = true;
        }
        if (lockstate == 10)
        {
            locks[0] = false; locks[1] = false; locks[2] = false; locks[3] = false; locks[4] = false; locks[5] = false; locks[6] = false; locks[7] = false; locks[8] = false; locks[9] = false; locks[10] = true; locks[11] = true; locks[12] = true; locks[13] = true; locks[14] = true; locks[15] = true;
        }
        if (lockstate == 11)
        {
            locks[0] = false; locks[1] = false; locks[2] = false; locks[3] = false; locks[4] = false; locks[5] = false; locks[6] = false; locks[7] = false; locks[8] = false; locks[9] = false; locks[10] = false; locks[11] = true; locks[12] = true; locks[13] = true; locks[14] = true; locks[15] = true;
        }
        if (lockstate == 12)
        {
            locks[0] = false; locks[1] = false; locks[2] = false; locks[3] = false; locks[4] = false; locks[5] = false; locks[6] = false; locks[7] = false; locks[8] = false; locks[9] = false; locks[10] = false; locks[11] = false; locks[12] = true; locks[13] = true; locks[14] = true; locks[15] = true;
        }
        if (lockstate == 13)
        {
            locks[0] = false; locks[1] = false; locks[2] = false; locks[3] = false; locks[4] = false; locks[5] = false; locks[6] = false; locks[7] = false; locks[8] = false; locks[9] = false; locks[10] = false; locks[11] = false; locks[12] = false; locks[13] = true; locks[14] = true; locks[15] = true;
        }
        if (lockstate == 14)
        {
            locks[0] = false; locks[1] = false; locks[2] = false; locks[3] = false; locks[4] = false; locks[5] = false; locks[6] = false; locks[7] = false; locks[8] = false; locks[9] = false; locks[10] = false; locks[11] = false; locks[12] = false; locks[13] = false; locks[14] = true; locks[15] = true;
        }
        if (lockstate == 15)
        {
            locks[0] = false; locks[1] = false; locks[2] = false; locks[3] = false; locks[4] = false; locks[5] = false; locks[6] = false; locks[7] = false; locks[8] = false; locks[9] = false; locks[10] = false; locks[11] = false; locks[12] = false; locks[13] = false; locks[14] = false; locks[15] = true;
        }
        if (lockstate == 16)
        {
            // A saved 16 clears every entry, so no lock overlay is shown.
            locks[0] = false; locks[1] = false; locks[2] = false; locks[3] = false; locks[4] = false; locks[5] = false; locks[6] = false; locks[7] = false; locks[8] = false; locks[9] = false; locks[10] = false; locks[11] = false; locks[12] = false; locks[13] = false; locks[14] = false; locks[15] = false;
        }

        // With multi-touch turned off, only a single touch is tracked, which keeps the drag and
        // tap logic below working from one pointer position.
        Input.multiTouchEnabled = false;
        icon1 = GameObject.Find("icon1").guiTexture;
        // Icons are square and sized from the screen width alone: on an 800-pixel-wide screen the
        // inset is 160 by 160 pixels whatever the height.
        icon1.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        // The position is in normalized screen space, with z acting as draw order. The icon is
        // placed before it is parented, and assigning a parent keeps that world position, so each
        // icon starts exactly where it is placed here.
        icon1.transform.position = new Vector3(0.1F, 0.29F, 0.1F);
        // From here on the icon moves only through the slider's x, which is how the whole row
        // scrolls together.
        icon1.transform.parent = sliderpage.transform;

        icon2 = GameObject.Find("icon2").guiTexture;
        icon2.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        // The x positions step by about 0.2 from icon to icon, with icon16 at 3.09, so most of the
        // row starts to the right of the visible 0 to 1 range and is only reached by scrolling.
        icon2.transform.position = new Vector3(0.3F, 0.29F, 0.1F);
        icon2.transform.parent = sliderpage.transform;

        lock2 = GameObject.Find("lock2").guiTexture;
        // The overlay is 8 percent of the screen width wide and 12 percent tall, so on an
        // 800-pixel screen it is 64 by 96 pixels.
        lock2.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        // A z of 0.2 is above the icons' 0.1, so the lock is drawn over its icon.
        lock2.transform.position = new Vector3(0.1F, 0F, 0.2F);
        // Parenting to the icon rather than the slider lets the overlay follow the icon's movement
        // and disappear with it when the icon is deactivated.
        lock2.transform.parent = icon2.transform;
        // The overlay is shown only while the matching entry is true, that is, while the level is
        // locked.
        lock2.gameObject.SetActive(locks[1]);

        icon3 = GameObject.Find("icon3").guiTexture;
        icon3.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon3.transform.position = new Vector3(0.49F, 0.29F, 0.1F);
        icon3.transform.parent = sliderpage.transform;

        lock3 = GameObject.Find("lock3").guiTexture;
        lock3.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock3.transform.position = new Vector3(0.1F, 0F, 0.2F);
        lock3.transform.parent = icon3.transform;
        lock3.gameObject.SetActive(locks[2]);

        icon4 = GameObject.Find("icon4").guiTexture;
        icon4.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon4.transform.position = new Vector3(0.69F, 0.29F, 0.1F);
        icon4.transform.parent = sliderpage.transform;

        lock4 = GameObject.Find("lock4").guiTexture;
        lock4.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock4.transform.position = new Vector3(0.1F, 0F, 0.2F);
        lock4.transform.parent = icon4.transform;
        lock4.gameObject.SetActive(locks[3]);

        icon5 = GameObject.Find("icon5").guiTexture;
        icon5.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon5.transform.position = new Vector3(0.89F, 0.29F, 0.1F);
        icon5.transform.parent = sliderpage.transform;

        lock5 = GameObject.Find("lock5").guiTexture;
        lock5.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock5.transform.position = new Vector3(0.1F, 0F, 0.2F);
        lock5.transform.parent = icon5.transform;
        lock5.gameObject.SetActive(locks[4]);

        icon6 = GameObject.Find("icon6").guiTexture;
        icon6.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon6.transform.position = new Vector3(1.09F, 0.29F, 0.1F);
        icon6.transform.parent = sliderpage.transform;

        lock6 = GameObject.Find("lock6").guiTexture;
        lock6.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock6.transform.position = new Vector3(0.1F, 0F, 0.2F);
        lock6.transform.parent = icon6.transform;
        lock6.gameObject.SetActive(locks[5]);

        icon7 = GameObject.Find("icon7").guiTexture;
        icon7.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon7.transform.position = new Vector3(1.29F, 0.29F, 0.1F);
        icon7.transform.parent = sliderpage.transform;

        lock7 = GameObject.Find("lock7").guiTexture;
        lock7.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock7.transform.position = new Vector3(0.1F, 0F, 0.2F);
        lock7.transform.parent = icon7.transform;
        lock7.gameObject.SetActive(locks[6]);

        icon8 = GameObject.Find("icon8").guiTexture;
        icon8.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon8.transform.position = new Vector3(1.49F, 0.29F, 0.1F);
        icon8.transform.parent = sliderpage.transform;

        lock8 = GameObject.Find("lock8").guiTexture;
        lock8.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock8.transform.position = new Vector3(0.1F, 0F, 0.2F);
        lock8.transform.parent = icon8.transform;
        lock8.gameObject.SetActive(locks[7]);

        icon9 = GameObject.Find("icon9").guiTexture;
        icon9.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon9.transform.position = new Vector3(1.69F, 0.29F, 0.1F);
        icon9.transform.parent = sliderpage.transform;

        lock9 = GameObject.Find("lock9").guiTexture;
        lock9.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock9.transform.position = new Vector3(0.1F, 0F, 0.2F);
        lock9.transform.parent = icon9.transform;
        lock9.gameObject.SetActive(locks[8]);

        icon10 = GameObject.Find("icon10").guiTexture;
        icon10.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon10.transform.position = new Vector3(1.89F, 0.29F, 0.1F);
        icon10.transform.parent = sliderpage.transform;

        lock10 = GameObject.Find("lock10").guiTexture;
        lock10.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock10.transform.position = new Vector3(0.1F, 0F, 0.2F);
        lock10.transform.parent = icon10.transform;
        lock10.gameObject.SetActive(locks[9]);

        icon11 = GameObject.Find("icon11").guiTexture;
        icon11.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon11.transform.position = new Vector3(2.09F, 0.29F, 0.1F);
        icon11.transform.parent = sliderpage.transform;

        lock11 = GameObject.Find("lock11").guiTexture;
        lock11.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock11.transform.position = new Vector3(0.1F, 0F, 0.2F);
        lock11.transform.parent = icon11.transform;
        lock11.gameObject.SetActive(locks[10]);


        icon12 = GameObject.Find("icon12").guiTexture;
        icon12.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon12.transform.position = new Vector3(2.29F, 0.29F, 0.1F);
        icon12.transform.parent = sliderpage.transform;

        lock12 = GameObject.Find("lock12").guiTexture;
        lock12.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock12.transform.position = new Vector3(0.1F, 0F, 0.2F);
        lock12.transform.parent = icon12.transform;
        lock12.gameObject.SetActive(locks[11]);

        icon13 = GameObject.Find("icon13").guiTexture;
        icon13.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon13.transform.position = new Vector3(2.49F, 0.29F, 0.1F);
        icon13.transform.parent = sliderpage.transform;

        lock13 = GameObject.Find("lock13").guiTexture;
        lock13.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock13.transform.position = new Vector3(0.1F, 0F, 0.2F);
        lock13.transform.parent = icon13.transform;
        lock13.gameObject.SetActive(locks[12]);

        icon14 = GameObject.Find("icon14").guiTexture;
        icon14.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon14.transform.position = new Vector3(2.69F, 0.29F, 0.1F);
        icon14.transform.parent = sliderpage.transform;

        lock14 = GameObject.Find("lock14").guiTexture;
        lock14.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock14.transform.position = new Vector3(0.1F, 0F, 0.2F);
        lock14.transform.parent = icon14.transform;
        lock14.gameObject.SetActive(locks[13]);

        icon15 = GameObject.Find("icon15").guiTexture;
        icon15.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon15.transform.position = new Vector3(2.89F, 0.29F, 0.1F);
        icon15.transform.parent = sliderpage.transform;

        lock15 = GameObject.Find("lock15").guiTexture;
        lock15.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock15.transform.position = new Vector3(0.1F, 0F, 0.2F);
        lock15.transform.parent = icon15.transform;
        lock15.gameObject.SetActive(locks[14]);

        icon16 = GameObject.Find("icon16").guiTexture;
        icon16.pixelInset = new Rect(0, 0, Screen.width * 0.2f, Screen.width * 0.2f);
        icon16.transform.position = new Vector3(3.09F, 0.29F, 0.1F);
        icon16.transform.parent = sliderpage.transform;

        lock16 = GameObject.Find("lock16").guiTexture;
        lock16.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.width * 0.12f);
        lock16.transform.position = new Vector3(0.1F, 0F, 0.2F);
        lock16.transform.parent = icon16.transform;
        lock16.gameObject.SetActive(locks[15]);
    }


    // Update is called once per frame
    void Update()
    {
        // The drag branch uses the mousedown value from earlier frames; a press sets it further
        // down in Update, so the row starts to follow the pointer on the frame after the press.
        if (mousedown)
        {
            finx = Input.mousePosition.x;
            // diff is measured against the previous frame, and inix is moved to the current x
            // right away, so each frame's move depends only on that frame's pointer motion.
            diff = finx - inix;
            inix = finx;
            // Every pixel of pointer movement moves the row 0.001 units. Dragging 40 pixels in one
            // frame gives outspeed 0.04, which the slider moves at once and keeps as its speed
            // when released.
            outspeed = diff * 0.001f;
            sliderpos = sliderpage.transform.position;
            sliderpos.x = sliderpos.x + outspeed;
            // Both ends are clamped so the row cannot scroll past its first or last icon; outspeed
            // is not reset here, so the glide can keep pressing against a bound until it dies out.
            if (sliderpos.x < -2.38f) sliderpos.x = -2.38f;
            if (sliderpos.x > -0.013f) sliderpos.x = -0.013f;
            sliderpage.transform.position = sliderpos;
            // Any single frame that moves more than 5 pixels either way cancels the pending tap,
            // while slow movement below that keeps it alive.
            if (diff > 5f || diff < -5.0f) { directclick = false; }
        }
        else
        {
            sliderpos = sliderpage.transform.position;
            // With the pointer released, the last drag speed falls by 10 percent per frame.
            // Starting from 0.04 the steps are 0.036, 0.0324 and so on, about 0.36 units of glide
            // in total before the clamps.
            outspeed *= 0.9f;
            sliderpos.x += outspeed;
            if (sliderpos.x < -2.38f) sliderpos.x = -2.38f;
            if (sliderpos.x > -0.013f) sliderpos.x = -0.013f;
            sliderpage.transform.position = sliderpos;

        }

        // Release is handled before any new press in the same frame, so a tap's selection is
        // evaluated and reset before a fresh press can set clickedon again.
        if (Input.GetMouseButtonUp(0))
        {
            mousedown = false;
            // A tap counts only if the press landed on an icon and no frame of the drag moved more
            // than 5 pixels.
            if (directclick)
            {
                // Icon 1 is checked by name only, since it has no lock; every other icon also
                // needs its entry in locks to be false, so a tap on a locked icon falls through
                // every case.
                if (clickedon == "icon1")
                {
                }
                if (clickedon == "icon2" && locks[1] == false)
                {
                }
                if (clickedon == "icon3" && locks[2] == false)
                {
                }
                if (clickedon == "icon4" && locks[3] == false)
                {
                }
                if (clickedon == "icon5" && locks[4] == false)
                {
                }
                if (clickedon == "icon6" && locks[5] == false)
                {
                }
                if (clickedon == "icon7" && locks[6] == false)
                {
                }
                if (clickedon == "icon8" && locks[7] == false)
                {
                }
                if (clickedon == "icon9" && locks[8] == false)
                {
                }
                if (clickedon == "icon10" && locks[9] == false)
                {
                }
                if (clickedon == "icon11" && locks[10] == false)
                {
                }
                if (clickedon == "icon12" && locks[11] == false)
                {
                }
                if (clickedon == "icon13" && locks[12] == false)
                {
                }
                if (clickedon == "icon14" && locks[13] == false)
                {
                }
                if (clickedon == "icon15" && locks[14] == false)
                {
                }
                if (clickedon == "icon16" && locks[15] == false)
                {
                }
            }
            // Both tap fields are reset on every release, so a release that follows a drag or a
            // press outside all icons cannot reuse an older selection.
            directclick = false;
            clickedon = "none";
        }


        if (Input.GetMouseButtonDown(0) == true)
        {

            // Pointer y is turned into a fraction of the screen height, and only presses between
            // 20 and 75 percent of the height start a drag. For example, on a 600-pixel-tall
            // screen a press at y 300 gives 0.5 and drags, while y 60 gives 0.1 and does not.
            float insy = Input.mousePosition.y / Screen.height;
            if (insy > 0.20f && insy < 0.75f)
            {
                mousedown = true;
                inix = Input.mousePosition.x;
            }

            // Icon hit tests run apart from the drag band check, so a press can mark an icon for a
            // tap without starting a drag.
            if (icon1.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon1";
                directclick = true;
            }
            // Each later test overwrites clickedon, so where two icon rects overlap under the
            // pointer, the higher-numbered icon is the one kept.
            if (icon2.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon2";
                directclick = true;
            }
            if (icon3.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon3";
                directclick = true;
            }
            if (icon4.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon4";
                directclick = true;
            }
            if (icon5.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon5";
                directclick = true;
            }
            if (icon6.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon6";
                directclick = true;
            }
            if (icon7.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon7";
                directclick = true;
            }
            if (icon8.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon8";
                directclick = true;
            }
            if (icon9.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon9";
                directclick = true;
            }
            if (icon10.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon10";
                directclick = true;
            }
            if (icon11.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon11";
                directclick = true;
            }
            if (icon12.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon12";
                directclick = true;
            }
            if (icon13.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon13";
                directclick = true;
            }
            if (icon14.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon14";
                directclick = true;
            }
            if (icon15.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon15";
                directclick = true;
            }
            if (icon16.GetScreenRect().Contains(Input.mousePosition))
            {
                clickedon = "icon16";
                directclick = true;
            }
        }



    }




    /// <summary>
    /// Deactivates icons whose world x lies outside the on-screen range and reactivates those
    /// inside it. Deactivating an icon also hides its lock overlay, since the overlay is its child,
    /// and the overlay's own active state returns when the icon is reactivated.
    /// </summary>
    void hideUnnecessary()
    {
        // Icons 1 to 8 stay active for x from -0.2 up to 1.0, which keeps an icon drawn while it
        // is partly off the left edge.
        if (icon1.transform.position.x < -0.2f || icon1.transform.position.x > 1.0f)
        {
            icon1.gameObject.SetActive(false);
        }
        else { icon1.gameObject.SetActive(true); }

        if (icon2.transform.position.x < -0.2f || icon2.transform.position.x > 1.0f)
        {
            icon2.gameObject.SetActive(false);
        }
        else { icon2.gameObject.SetActive(true); }

        if (icon3.transform.position.x < -0.2f || icon3.transform.position.x > 1.0f)
        {
            icon3.gameObject.SetActive(false);
        }
        else { icon3.gameObject.SetActive(true); }

        if (icon4.transform.position.x < -0.2f || icon4.transform.position.x > 1.0f)
        {
            icon4.gameObject.SetActive(false);
        }
        else { icon4.gameObject.SetActive(true); }

        if (icon5.transform.position.x < -0.2f || icon5.transform.position.x > 1.0f)
        {
            icon5.gameObject.SetActive(false);
        }
        else { icon5.gameObject.SetActive(true); }

        if (icon6.transform.position.x < -0.2f || icon6.transform.position.x > 1.0f)
        {
            icon6.gameObject.SetActive(false);
        }
        else { icon6.gameObject.SetActive(true); }

        if (icon7.transform.position.x < -0.2f || icon7.transform.position.x > 1.0f)
        {
            icon7.gameObject.SetActive(false);
        }
        else { icon7.gameObject.SetActive(true); }

        if (icon8.transform.position.x < -0.2f || icon8.transform.position.x > 1.0f)
        {
            icon8.gameObject.SetActive(false);
        }
        else { icon8.gameObject.SetActive(true); }

        // Icons 9 to 12 use 0 as the lower bound instead of -0.2, so they are hidden as soon as
        // their x goes below the left edge of the screen.
        if (icon9.transform.position.x < 0 || icon9.transform.position.x > 1.0f)
        {
            icon9.gameObject.SetActive(false);

        }
        else { icon9.gameObject.SetActive(true); }

        if (icon10.transform.position.x < 0 || icon10.transform.position.x > 1.0f)
        {
            icon10.gameObject.SetActive(false);
        }
        else { icon10.gameObject.SetActive(true); }

        if (icon11.transform.position.x < 0 || icon11.transform.position.x > 1.0f)
        {
            icon11.gameObject.SetActive(false);
        }
        else { icon11.gameObject.SetActive(true); }

        // Only icons 1 to 12 are tested here, so icons 13 to 16 keep whatever active state they
        // already had.
        if (icon12.transform.position.x < 0 || icon12.transform.position.x > 1.0f)
        {
            icon12.gameObject.SetActive(false);
        }
        else { icon12.gameObject.SetActive(true); }
    }

}
