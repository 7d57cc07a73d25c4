/*
 * Works out which of five track layouts the player has built and signals the result. Each frame,
 * Check copies the active state of the assigned marker objects into static flags, and Update tests
 * those flags in a fixed order of layout sets. When a set is complete, Update locks the track
 * pieces, turns on a sound object, moves a light object, and two seconds later sets the matching
 * static way flag. Start clears the static state, plays a delayed audio cue and, based on
 * RDMap._rd, disables colliders on some of the r1–r19 road pieces.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class CheckTrain : MonoBehaviour
{
    /// <summary>
    /// Static flags, so other scripts can read them without a reference to this component; Check
    /// rewrites each one every frame from the marker object with the same suffix.
    /// </summary>
    public static bool b_check_1, b_check_2, b_check_3, b_check_4, b_check_4_1,
                        b_check_5, b_check_5_1, b_check_6, b_check_6_1, b_check_7, b_check_8,
                        b_check_8_1, b_w4_1, b_w4_2, b_w4_3, b_w4_4, b_w4_5, b_w4_6,
                        b_w3_1, b_w3_2, b_w3_3, b_w3_4, b_w3_5, b_w3_6, b_w3_7, b_w3_8,
                        b_w5_1, b_w5_2, b_w5_3, b_w5_4, b_w5_5, b_w5_6, b_w5_7, b_w5_8,
                        b_w5_9, b_w5_10;
    private MoveAI TRAIN_1;
    private bool b_done;
    /// <summary>
    /// Marker objects read by Check through activeInHierarchy. As public fields they are expected
    /// to be assigned in the Inspector; an unassigned one makes Check throw on every frame.
    /// </summary>
    public GameObject g_check_1, g_check_2, g_check_3, g_check_4, g_check_4_1,
                        g_check_5, g_check_5_1, g_check_6, g_check_6_1, g_check_7, g_check_8,
                        g_check_8_1, g_w4_1, g_w4_2, g_w4_3, g_w4_4, g_w4_5, g_w4_6,
                        g_w3_1, g_w3_2, g_w3_3, g_w3_4, g_w3_5, g_w3_6, g_w3_7, g_w3_8,
                        g_w5_1, g_w5_2, g_w5_3, g_w5_4, g_w5_5, g_w5_6, g_w5_7, g_w5_8,
                        g_w5_9, g_w5_10;
    int i_com;
    /// <summary>
    /// Static result flags, one per layout; each is set only by the matching WAY_ method when
    /// Update invokes it after a two-second delay.
    /// </summary>
    public static bool way2, way1, way3, way4, way5;
    void Start()
    {
        // GameObject.Find only returns active objects, so TR1 must be active and carry a MoveAI at
        // Start, or this line throws.
        TRAIN_1 = GameObject.Find("TR1").GetComponent<MoveAI>();
        // Static fields keep their values while the program runs, even across scene reloads, so
        // stale flags from an earlier round are cleared here before the first Update recomputes
        // them.
        Check_Variable();
        // The way flags are cleared for the same reason; otherwise a layout finished in an earlier
        // scene would still read as done.
        way2 = false;
        way1 = false;
        way3 = false;
        way4 = false;
        way5 = false;
        // The cue plays half a second after Start rather than at once; see the coroutine below.
        StartCoroutine(khi_den_doan_xep_duong_ray());
        Transform buildRoad = GameObject.Find("BuildRoad").transform;
        // The road pieces are looked up by name under the BuildRoad transform, so renaming a child
        // in the scene breaks Start.
        r1 = buildRoad.FindChild("r1").gameObject;
        r2 = buildRoad.FindChild("r2").gameObject;
        r3 = buildRoad.FindChild("r3").gameObject;
        r4 = buildRoad.FindChild("r4").gameObject;
        r5 = buildRoad.FindChild("r5").gameObject;
        r6 = buildRoad.FindChild("r6").gameObject;
        r7 = buildRoad.FindChild("r7").gameObject;
        r8 = buildRoad.FindChild("r8").gameObject;
        r9 = buildRoad.FindChild("r9").gameObject;
        r10 = buildRoad.FindChild("r10").gameObject;
        r11 = buildRoad.FindChild("r11").gameObject;
        r12 = buildRoad.FindChild("r12").gameObject;
        r13 = buildRoad.FindChild("r13").gameObject;
        r14 = buildRoad.FindChild("r14").gameObject;
        r15 = buildRoad.FindChild("r15").gameObject;
        r16 = buildRoad.FindChild("r16").gameObject;
        r17 = buildRoad.FindChild("r17").gameObject;
        r18 = buildRoad.FindChild("r18").gameObject;
        r19 = buildRoad.FindChild("r19").gameObject;
        // RDMap._rd chooses which five road pieces cannot be hit. For example, a value of 2
        // disables the colliders on r3, r7, r12, r15 and r18. Any value other than 0–3 leaves all
        // nineteen colliders enabled.
        if (RDMap._rd == 0)
        {
            r12.GetComponent<Collider2D>().enabled = false;
            r13.GetComponent<Collider2D>().enabled = false;
            r15.GetComponent<Collider2D>().enabled = false;
            r16.GetComponent<Collider2D>().enabled = false;
            r19.GetComponent<Collider2D>().enabled = false;
        }
        else if (RDMap._rd == 1)
        {
            r7.GetComponent<Collider2D>().enabled = false;
            r8.GetComponent<Collider2D>().enabled = false;
            r9.GetComponent<Collider2D>().enabled = false;
            r16.GetComponent<Collider2D>().enabled = false;
            r19.GetComponent<Collider2D>().enabled = false;
        }
        else if (RDMap._rd == 2)
        {
            r7.GetComponent<Collider2D>().enabled = false;
            r3.GetComponent<Collider2D>().enabled = false;
            r12.GetComponent<Collider2D>().enabled = false;
            r15.GetComponent<Collider2D>().enabled = false;
            r18.GetComponent<Collider2D>().enabled = false;
        }
        else if (RDMap._rd == 3)
        {
            r9.GetComponent<Collider2D>().enabled = false;
            r3.GetComponent<Collider2D>().enabled = false;
            r13.GetComponent<Collider2D>().enabled = false;
            r15.GetComponent<Collider2D>().enabled = false;
            r19.GetComponent<Collider2D>().enabled = false;
        }
    }
    void Check_Variable()
    {
        b_check_1 = false;
        b_check_2 = false;
        b_check_3 = false;
        b_check_4 = false;
        b_check_4_1 = false;
        b_check_5 = false;
        b_check_5_1 = false;
        b_check_6 = false;
        b_check_6_1 = false;
        b_check_7 = false;
        b_check_8 = false;
        b_w4_1 = false;
        b_w4_2 = false;
        b_w4_3 = false;
        b_w4_4 = false;
        b_w4_5 = false;
        b_w4_6 = false;
        b_w3_1 = false;
        b_w3_2 = false;
        b_w3_3 = false;
        b_w3_4 = false;
        b_w3_5 = false;
        b_w3_6 = false;
        b_w3_7 = false;
        b_w3_8 = false;
        b_w5_1 = false;
        b_w5_2 = false;
        b_w5_3 = false;
        b_w5_4 = false;
        b_w5_5 = false;
        b_w5_6 = false;
        b_w5_7 = false;
        b_w5_8 = false;
    }
    GameObject r1, r2, r3, r4, r5, r6, r7, r8, r9, r10, r11, r12, r13, r14, r15, r16, r17, r18, r19;

    /// <summary>
    /// Waits 0.5 seconds of scaled time and then plays the AudioSource on the object named
    /// khi_den_doan_xep_duong_ray. If timeScale is 0 the wait never ends, and the object must be
    /// active when the wait ends or Find returns null.
    /// </summary>
    IEnumerator khi_den_doan_xep_duong_ray() {
        yield return new WaitForSeconds(0.5f);
        GameObject khi_den_doan_xep_duong_ray = GameObject.Find("khi_den_doan_xep_duong_ray");
        khi_den_doan_xep_duong_ray.GetComponent<AudioSource>().Play();

    }
    /// <summary>
    /// Every frame, Check refreshes the flags and then the else-if chain tests the layout sets in a
    /// fixed order: way2, way1, way4, way3, way5. Only the first complete set acts in a given
    /// frame. The way2 set (checks 1–8) and the way1 set share checks 1–3, so when both are
    /// complete, way2 wins.
    /// </summary>
    void Update()
    {
        Check();
        if (b_check_1 && b_check_2 && b_check_3 && b_check_4 && b_check_5 && b_check_6 && b_check_7 && b_check_8)
        {
            // The delay uses MonoBehaviour.Invoke, so the way flag turns true two seconds later,
            // but only if this component is still enabled and alive at that time.
            Invoke("WAY_2", 2f);
            Complete();
            // The sound object is reached through its active parent Sounds with FindChild, because
            // GameObject.Find would not find it while it is inactive.
            GameObject check_Sound = GameObject.Find("Sounds").transform.FindChild("check_Sound").gameObject;
            check_Sound.SetActive(true);
            GameObject dark_light = GameObject.Find("dark_light");
            // The position is local, so it is measured relative to dark_light's parent, not in
            // world space.
            dark_light.transform.localPosition = new Vector3(0f, 0.845f, 0f);
        }
        else if (b_check_1 && b_check_2 && b_check_3 && b_check_4_1 && b_check_5_1 && b_check_6_1 && b_check_8_1)
        {
            // The way1 set uses the _1 variants of checks 4, 5, 6 and 8, and it has no counterpart
            // to check 7.
            Invoke("WAY_1", 2f);
            Complete();
            GameObject check_Sound = GameObject.Find("Sounds").transform.FindChild("check_Sound").gameObject;
            check_Sound.SetActive(true);
            GameObject dark_light = GameObject.Find("dark_light");
            dark_light.transform.localPosition = new Vector3(0f, 0.845f, 0f);
        }
        else if (b_w4_1 && b_w4_2 && b_w4_3 && b_w4_4 && b_w4_5 && b_w4_6 )
        {
            Invoke("WAY_4", 2f);
            Complete();
            GameObject check_Sound = GameObject.Find("Sounds").transform.FindChild("check_Sound").gameObject;
            check_Sound.SetActive(true);
            GameObject dark_light = GameObject.Find("dark_light");
            dark_light.transform.localPosition = new Vector3(0f, 0.845f, 0f);
        }
        else if (b_w3_1 && b_w3_2 && b_w3_3 && b_w3_4 && b_w3_5 && b_w3_6 && b_w3_7 && b_w3_8)
        {
            Invoke("WAY_3", 2f);
            Complete();
            GameObject check_Sound = GameObject.Find("Sounds").transform.FindChild("check_Sound").gameObject;
            check_Sound.SetActive(true);
            GameObject dark_light = GameObject.Find("dark_light");
            dark_light.transform.localPosition = new Vector3(0f, 0.845f, 0f);
        }
        else if (b_w5_1 && b_w5_2 && b_w5_3 && b_w5_4 && b_w5_5 && b_w5_6 && b_w5_7 && b_w5_8 && b_w5_9 && b_w5_10)
        {
            Invoke("WAY_5", 2f);
            Complete();
            GameObject check_Sound = GameObject.Find("Sounds").transform.FindChild("check_Sound").gameObject;
            check_Sound.SetActive(true);
            GameObject dark_light = GameObject.Find("dark_light");
            dark_light.transform.localPosition = new Vector3(0f, 0.845f, 0f);
        }
    }
    /// <summary>
    /// The WAY_ methods are called by name through Invoke, so renaming any of them breaks Update
    /// without a compile error.
    /// </summary>
    void WAY_1()
    {
        way1 = true;
    }
    void WAY_2()
    {
        way2 = true;
    }
    void WAY_3()
    {
        way3 = true;
    }
    void WAY_4()
    {
        way4 = true;
    }
    void WAY_5()
    {
        way5 = true;
    }
    /// <summary>
    /// complete: khi xep xong thi ko tac dung vao vat the buttor o white
    /// </summary>
    void Complete()
    {
        // Looping over a Transform visits only its direct children, so grandchildren of i_Track
        // keep their colliders. Each child must carry a Collider2D, because the result of
        // GetComponent is used without a check.
        GameObject i_Track = GameObject.Find("i_Track");
        foreach (Transform item in i_Track.transform)
        {
            item.GetComponent<Collider2D>().enabled = false;
        }
    }
    // kiem tra coi xep dung duong chua
    void Check()
    {
        if (g_check_1.activeInHierarchy)
        {
            b_check_1 = true;
        }
        else {
            b_check_1 = false;
        }
        if (g_check_2.activeInHierarchy)
        {
            b_check_2 = true;
        }
        else {
            b_check_2 = false;
        }
        if (g_check_3.activeInHierarchy)
        {
            b_check_3 = true;
        }
        else {
            b_check_3 = false;
        }
        if (g_check_4.activeInHierarchy)
        {
            b_check_4 = true;
        }
        else {
            b_check_4 = false;
        }
        if (g_check_5.activeInHierarchy)
        {
            b_check_5 = true;
        }
        else {
            b_check_5 = false;
        }
        if (g_check_6.activeInHierarchy)
        {
            b_check_6 = true;
        }
        else {
            b_check_6 = false;
        }
        if (g_check_7.activeInHierarchy)
        {
            b_check_7 = true;
        }
        else {
            b_check_7 = false;
        }
        if (g_check_8.activeInHierarchy)
        {
            b_check_8 = true;
        }
        else {
            b_check_8 = false;
        }
        // The _1 variants are read here just like the main checks; only the way1 branch of Update
        // uses them.
        if (g_check_8_1.activeInHierarchy)
        {
            b_check_8_1 = true;
        }
        else {
            b_check_8_1 = false;
        }
        if (g_check_4_1.activeInHierarchy)
        {
            b_check_4_1 = true;
        }
        else {
            b_check_4_1 = false;
        }
        if (g_check_5_1.activeInHierarchy)
        {
            b_check_5_1 = true;
        }
        else {
            b_check_5_1 = false;
        }
        if (g_check_6_1.activeInHierarchy)
        {
            b_check_6_1 = true;
        }
        else {
            b_check_6_1 = false;
        }
        // The w4 markers make up the way4 set, which needs all six flags true.
        if (g_w4_1.activeInHierarchy)
        {
            b_w4_1 = true;
        }
        else {
            b_w4_1 = false;
        }
        if (g_w4_2.activeInHierarchy)
        {
            b_w4_2 = true;
        }
        else {
            b_w4_2 = false;
        }
        if (g_w4_3.activeInHierarchy)
        {
            b_w4_3 = true;
        }
        else {
            b_w4_3 = false;
        }
        if (g_w4_4.activeInHierarchy)
        {
            b_w4_4 = true;
        }
        else {
            b_w4_4 = false;
        }
        if (g_w4_5.activeInHierarchy)
        {
            b_w4_5 = true;
        }
        else {
            b_w4_5 = false;
        }
        if (g_w4_6.activeInHierarchy)
        {
            b_w4_6 = true;
        }
        else {
            b_w4_6 = false;
        }
        // The w3 markers make up the way3 set, which needs all eight flags true.
        if (g_w3_1.activeInHierarchy)
        {
            b_w3_1 = true;
        }
        else {
            b_w3_1 = false;
        }
        if (g_w3_2.activeInHierarchy)
        {
            b_w3_2 = true;
        }
        else {
            b_w3_2 = false;
        }
        if (g_w3_3.activeInHierarchy)
        {
            b_w3_3 = true;
        }
        else {
            b_w3_3 = false;
        }
        if (g_w3_4.activeInHierarchy)
        {
            b_w3_4 = true;
        }
        else {
            b_w3_4 = false;
        }
        if (g_w3_5.activeInHierarchy)
        {
            b_w3_5 = true;
        }
        else {
            b_w3_5 = false;
        }
        if (g_w3_6.activeInHierarchy)
        {
            b_w3_6 = true;
        }
        else {
            b_w3_6 = false;
        }
        if (g_w3_7.activeInHierarchy)
        {
            b_w3_7 = true;
        }
        else {
            b_w3_7 = false;
        }
        if (g_w3_8.activeInHierarchy)
        {
            b_w3_8 = true;
        }
        else {
            b_w3_8 = false;
        }
        // The w5 markers make up the way5 set, which needs all ten flags true. It is tested last,
        // so it applies only when no earlier set is complete in that frame.
        if (g_w5_1.activeInHierarchy)
        {
            b_w5_1 = true;
        }
        else {
            b_w5_1 = false;
        }
        if (g_w5_2.activeInHierarchy)
        {
            b_w5_2 = true;
        }
        else {
            b_w5_2 = false;
        }
        if (g_w5_3.activeInHierarchy)
        {
            b_w5_3 = true;
        }
        else {
            b_w5_3 = false;
        }
        if (g_w5_4.activeInHierarchy)
        {
            b_w5_4 = true;
        }
        else {
            b_w5_4 = false;
        }
        if (g_w5_5.activeInHierarchy)
        {
            b_w5_5 = true;
        }
        else {
            b_w5_5 = false;
        }
        if (g_w5_6.activeInHierarchy)
        {
            b_w5_6 = true;
        }
        else {
            b_w5_6 = false;
        }
        if (g_w5_7.activeInHierarchy)
        {
            b_w5_7 = true;
        }
        else {
            b_w5_7 = false;
        }
        if (g_w5_8.activeInHierarchy)
        {
            b_w5_8 = true;
        }
        else {
            b_w5_8 = false;
        }
        if (g_w5_9.activeInHierarchy)
        {
            b_w5_9 = true;
        }
        else {
            b_w5_9 = false;
        }
        if (g_w5_10.activeInHierarchy)
        {
            b_w5_10 = true;
        }
        else {
            b_w5_10 = false;
        }
    }
}
