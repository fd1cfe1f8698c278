/*
 * Runs one scene of a color-mixing sequence as a chain of Unity coroutines that animate named
 * scene objects with iTween, particle systems and audio. Each step disables the tk2dButton that
 * started it and enables the button for the next step. The order is: machine button, back lock, a
 * color bottle, front lock 1, front lock 2, then either back lock again or the next button. The
 * four color flags record which bottle was poured and steer the later pipe, tray and reset
 * animations. The three counters, picked by GameManager.Instance.making_kite_select, decide which
 * bottle is offered after each back-lock step and when the loop ends.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The flags and counters are the only state kept between steps. Every scene object is found again
/// by exact name with GameObject.Find each time it is used, so renaming an object in the scene
/// breaks the matching string here.
/// </summary>
public class color_mixing8 : MonoBehaviour
{

    /// <summary>
    /// select_bottle sets the flag for the chosen color and flock2 clears them one at a time.
    /// flock1 and flock2 test them in if/else chains, so when more than one is true only the first
    /// in that chain's order takes effect: orange, green, pink, red in flock1, and orange, red,
    /// green, pink in flock2.
    /// </summary>
    private bool orange, green, pink, red;
    /// <summary>
    /// Per-kite step counters, all starting at 1. block advances the counter for the current
    /// making_kite_select value and offers one bottle per step. flock2 treats kite1 reaching 3, or
    /// kite2 or kite3 reaching 4, as done, and sets all three back to 1. Example for kite 2: at 1
    /// red is offered and the counter becomes 2; at 2 green is offered and it becomes 3; at 3 pink
    /// is offered and it becomes 4, so the end check passes after the third pour.
    /// </summary>
    int kite1_counter = 1, kite2_counter = 1, kite3_counter = 1;
    // Use this for initialization

    IEnumerator Start()
    {
        // Start returns IEnumerator, so Unity runs it as a coroutine and the waits below delay the
        // intro without blocking frames. The banner call comes first, then 2.5 s pass before the
        // callout appears.
        DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.TOP_CENTER);
        yield return new WaitForSeconds(2.5f);

        // A 0.001 s tween snaps the callout to the origin, which is in effect an instant move that
        // still goes through iTween.
        iTween.MoveTo(GameObject.Find("callout_word"), iTween.Hash("x", 0f,
                "y", 0f,
                "easetype", iTween.EaseType.linear,
                "time", 0.001f));
        GameObject.Find("callout_sound").GetComponent<AudioSource>().Play();
        // The callout stays in place for 2 s while its sound plays, then it is moved back to y
        // 3.97.
        yield return new WaitForSeconds(2f);

        iTween.MoveTo(GameObject.Find("callout_word"), iTween.Hash("x", 0f,
                "y", 3.97f,
                "easetype", iTween.EaseType.linear,
                "time", 0.001f));
        // The machine button is enabled only after the intro, so the first step cannot start
        // during the 4.5 s callout sequence.
        GameObject.Find("btn_indicator").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("machine_btn").GetComponent<tk2dButton>().enabled = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Escape is checked every frame and works at any step, even while a coroutine is running.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // SceneNumber is set before LoadingScene is loaded; next_level uses the same pair of
            // calls with 8.
            LoadingScene.SceneNumber = 0;
            Application.LoadLevel("LoadingScene");
        }
    }

    /// <summary>
    /// First step after the intro. It disables the machine button at once so a second press cannot
    /// start the sequence again, then turns the on_btn lever. After 0.5 s it starts the gears and
    /// the paper_water Animator, and 0.3 s later, 0.8 s after the press, it makes the back lock
    /// usable.
    /// </summary>
    IEnumerator on_machine()
    {
        GameObject.Find("Clik").GetComponent<AudioSource>().Play();
        // The machinery sound is started here and is not stopped anywhere in this class.
        GameObject.Find("machinery running (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("machine_btn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("btn_indicator").GetComponent<SpriteRenderer>().enabled = false;

        GameObject.Find("btn_hit").GetComponent<ParticleSystem>().Play();
        // RotateTo sets an absolute z of -25.97 degrees over 0.5 s, matching the wait that
        // follows.
        iTween.RotateTo(GameObject.Find("on_btn"), iTween.Hash("z", -25.97f,
                "easetype", iTween.EaseType.linear,
                "time", 0.5f));
        yield return new WaitForSeconds(0.5f);

        GameObject.Find("grarri_hit").GetComponent<ParticleSystem>().Play();
        // The loop covers garrari1 and garrari2. Each RotateBy with looptype loop repeats at speed
        // 700 with no end, and nothing in this class stops these two tweens.
        for (int i = 1; i <= 2; i++)
        {
            iTween.RotateBy(GameObject.Find("garrari" + i), iTween.Hash("z", -10f,
	                                                            "speed", 700f,
	                                                            "easetype", iTween.EaseType.linear,
	                                                            "looptype", iTween.LoopType.loop));
        }
        // Enabling the Animator here ties its playback to the moment the machine is switched on.
        GameObject.Find("paper_water").GetComponent<Animator>().enabled = true;	
        yield return new WaitForSeconds(0.3f);
        GameObject.Find("block_indicator").GetComponent<SpriteRenderer>().enabled = true;
        // Enabling back_lock hands control to block.
        GameObject.Find("back_lock").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Pours one of four colors chosen by b: 1 is red, 2 pink, 3 green, 4 orange. Any other value
    /// skips every branch and goes straight to the final wait and the front_lock1 enable. Each
    /// branch sets its flag, stops the pulse on its bottle button, lowers the pipe support, pours
    /// for 3 s, raises the support and grows the first pipe segment. For b = 1, front_lock1 is
    /// enabled after 0.5 + 3 + 0.6 + 1 = 5.1 s.
    /// </summary>
    IEnumerator select_bottle(int b)
    {
        GameObject.Find("Clik").GetComponent<AudioSource>().Play();
        if (b == 1)
        {
            GameObject.Find("water flowing-4 (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("redcolor1").GetComponent<ParticleSystem>().Play();
            red = true;
            // iTween.Stop ends the looping pingPong scale that block started on this button. The
            // 0.01 s ScaleTo then returns it to scale 1 so it does not stay at a mid-pulse size.
            iTween.Stop(GameObject.Find("sred"));
            iTween.ScaleTo(GameObject.Find("sred"), iTween.Hash("x", 1f,
	                                                    "y", 1f,
	                                                    "easetype", iTween.EaseType.linear,
	                                                    "time", 0.01f));
            // Disabling the button prevents a second pour of the same color. block enables it
            // again only when the counter reaches this color's step.
            GameObject.Find("sred").GetComponent<tk2dButton>().enabled = false;
            // cred is shown for the length of the pour and hidden again at the end of the branch.
            GameObject.Find("cred").GetComponent<SpriteRenderer>().enabled = true;
            // The trailing space is part of the object's name, and GameObject.Find needs the exact
            // string. The support moves to y 4.06 over 0.5 s, and the wait after it lets the move
            // finish before the pour starts.
            iTween.MoveTo(GameObject.Find("pipesupport_bottle "), iTween.Hash("y", 4.06f,
	                                                                "easetype", iTween.EaseType.linear,
	                                                                "time", 0.5f));
            yield return new WaitForSeconds(0.5f);

            GameObject.Find("redColorbottle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("water flowing-4 (1)").GetComponent<AudioSource>().Play();
            // This 3 s wait sets how long the bottle pours; the sound and particles are stopped
            // together after it.
            yield return new WaitForSeconds(3f);

            GameObject.Find("water flowing-4 (1)").GetComponent<AudioSource>().Stop();
            GameObject.Find("redColorbottle").GetComponent<ParticleSystem>().Stop();
            // The support goes back up to y 5.69. The 0.6 s wait gives the 0.5 s move a margin
            // before the pipe animates.
            iTween.MoveTo(GameObject.Find("pipesupport_bottle "), iTween.Hash("y", 5.69f,
	                                                                "easetype", iTween.EaseType.linear,
	                                                                "time", 0.5f));
            yield return new WaitForSeconds(0.6f);

            // Only x is set, so the first red pipe segment widens to 0.5 over 1 s while its y and
            // z scale stay as they are. flock2 sets it back to 0.
            iTween.ScaleTo(GameObject.Find("redin_fFpipe1"), iTween.Hash("x", 0.5f,
	                                                    "easetype", iTween.EaseType.linear,
	                                                    "time", 1f));
            GameObject.Find("cred").GetComponent<SpriteRenderer>().enabled = false;
        }

        if (b == 2)
        {  
    
            // The pink branch follows the red one with the pink objects. The sound is played here
            // and again when the pour begins; Play restarts an AudioSource that is already
            // playing.
            GameObject.Find("water flowing-4 (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("pinkcolor2").GetComponent<ParticleSystem>().Play();
            pink = true;
            iTween.Stop(GameObject.Find("spink"));
            iTween.ScaleTo(GameObject.Find("spink"), iTween.Hash("x", 1f,
	                                                     "y", 1f,
	                                                     "easetype", iTween.EaseType.linear,
	                                                     "time", 0.01f));
            GameObject.Find("spink").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("cpink").GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(GameObject.Find("pipesupport_bottle "), iTween.Hash("y", 4.06f,
	                                                                "easetype", iTween.EaseType.linear,
	                                                                "time", 0.5f));
            yield return new WaitForSeconds(0.5f);

            GameObject.Find("pinkColorbottle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("water flowing-4 (1)").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3f);
            GameObject.Find("water flowing-4 (1)").GetComponent<AudioSource>().Stop();
            GameObject.Find("pinkColorbottle").GetComponent<ParticleSystem>().Stop();
            iTween.MoveTo(GameObject.Find("pipesupport_bottle "), iTween.Hash("y", 5.69f,
	                                                                "easetype", iTween.EaseType.linear,
	                                                                "time", 0.5f));
            yield return new WaitForSeconds(0.6f);
    
            iTween.ScaleTo(GameObject.Find("pinkin_fFpipe1"), iTween.Hash("x", 0.5f,
	                                                     "easetype", iTween.EaseType.linear,
	                                                     "time", 1f));
            GameObject.Find("cpink").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (b == 3)
        {  
  
    
            // The green branch uses the same steps, but it starts the flowing sound only once,
            // when the pour begins.
            GameObject.Find("greencolor3").GetComponent<ParticleSystem>().Play();
            green = true;
            iTween.Stop(GameObject.Find("sgreen"));
            iTween.ScaleTo(GameObject.Find("sgreen"), iTween.Hash("x", 1f,
	                                                      "y", 1f,
	                                                      "easetype", iTween.EaseType.linear,
	                                                      "time", 0.01f));
            GameObject.Find("sgreen").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("cgreen").GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(GameObject.Find("pipesupport_bottle "), iTween.Hash("y", 4.06f,
	                                                                "easetype", iTween.EaseType.linear,
	                                                                "time", 0.5f));
            yield return new WaitForSeconds(0.5f);


            GameObject.Find("greenColorbottle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("water flowing-4 (1)").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3f);

            GameObject.Find("water flowing-4 (1)").GetComponent<AudioSource>().Stop();
            GameObject.Find("greenColorbottle").GetComponent<ParticleSystem>().Stop();
            iTween.MoveTo(GameObject.Find("pipesupport_bottle "), iTween.Hash("y", 5.69f,
	                                                                "easetype", iTween.EaseType.linear,
	                                                                "time", 0.5f));
            yield return new WaitForSeconds(0.6f);

            iTween.ScaleTo(GameObject.Find("greenin_fFpipe1"), iTween.Hash("x", 0.5f,
	                                                      "easetype", iTween.EaseType.linear,
	                                                      "time", 1f));
            GameObject.Find("cgreen").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (b == 4)
        {  
  
            GameObject.Find("orangecolor4").GetComponent<ParticleSystem>().Play();
            orange = true;
            // The orange branch disables the button before stopping its tween, unlike the other
            // three. Both calls run in the same frame, so the order has no visible effect.
            GameObject.Find("sorange").GetComponent<tk2dButton>().enabled = false;
            iTween.Stop(GameObject.Find("sorange"));
            iTween.ScaleTo(GameObject.Find("sorange"), iTween.Hash("x", 1f,
	                                                       "y", 1f,
	                                                       "easetype", iTween.EaseType.linear,
	                                                       "time", 0.01f));
            GameObject.Find("corange").GetComponent<SpriteRenderer>().enabled = true;
            iTween.MoveTo(GameObject.Find("pipesupport_bottle "), iTween.Hash("y", 4.06f,
	                                                                "easetype", iTween.EaseType.linear,
	                                                                "time", 0.5f));
            yield return new WaitForSeconds(0.5f);

            // Here the sound starts before the particles and they are stopped in the opposite
            // order; each pair runs in one frame.
            GameObject.Find("water flowing-4 (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("orangeColorbottle").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(3f);

            GameObject.Find("orangeColorbottle").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("water flowing-4 (1)").GetComponent<AudioSource>().Stop();
            iTween.MoveTo(GameObject.Find("pipesupport_bottle "), iTween.Hash("y", 5.69f,
	                                                                "easetype", iTween.EaseType.linear,
	                                                                "time", 0.5f));
            yield return new WaitForSeconds(0.6f);
    
            iTween.ScaleTo(GameObject.Find("orangein_fFpipe1"), iTween.Hash("x", 0.5f,
	                                                       "easetype", iTween.EaseType.linear,
	                                                       "time", 1f));
            GameObject.Find("corange").GetComponent<SpriteRenderer>().enabled = false;
        }

        // The 1 s wait matches the 1 s pipe tween, so front_lock1 becomes available as the pipe
        // finishes growing.
        yield return new WaitForSeconds(1f);
        GameObject.Find("front_lock1").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("flock1_indicator").GetComponent<SpriteRenderer>().enabled = true;
    }

    /// <summary>
    /// Opens the back lock. It pours paper_water2 for 3 s, snaps the lock and water2_paper back,
    /// then offers the next bottle for the current kite. back_lock is disabled first so it cannot
    /// be pressed again during the 3.1 s before the choice.
    /// </summary>
    IEnumerator block()
    {
        GameObject.Find("back_lock").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("water flowing-4 (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("block_hit").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Clik").GetComponent<AudioSource>().Play();
        GameObject.Find("block_indicator").GetComponent<SpriteRenderer>().enabled = false;
        // The lock turns to z -100 over 0.5 s. It stays there until the 0.01 s RotateTo below
        // returns it to 0 after the pour.
        iTween.RotateTo(GameObject.Find("back_lock"), iTween.Hash("z", -100f,
        	                                                  "easetype", iTween.EaseType.linear,
        	                                                  "time", 0.5f));
        GameObject.Find("paper_water2").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(3f);

        GameObject.Find("paper_water2").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("water flowing-4 (1)").GetComponent<AudioSource>().Stop();
        // Setting y to 0 with x at 1 collapses water2_paper vertically in 0.01 s.
        iTween.ScaleTo(GameObject.Find("water2_paper"), iTween.Hash("x", 1f,
	                                              "y", 0f,
	                                              "easetype", iTween.EaseType.linear,
	                                              "time", 0.01f));
        iTween.RotateTo(GameObject.Find("back_lock"), iTween.Hash("z", 0f,
	                                                          "easetype", iTween.EaseType.linear,
	                                                          "time", 0.01f));
        yield return new WaitForSeconds(0.1f);


        // making_kite_select is read from GameManager.Instance only here, after the pour. Only the
        // values 1, 2 and 3 are handled. For any other value, or for a counter already past its
        // last step, no bottle button is enabled and this step offers nothing to press.
        if (GameManager.Instance.making_kite_select == 1)
        {
            // Kite 1 has two steps: orange first, then green. The counter is advanced before the
            // button is shown, so the value flock2 checks already counts this pour.
            if (kite1_counter == 1)
            {
                kite1_counter = 2;
                // Pulses the orange bottle between its current scale and 0.8 with a pingPong loop
                // at speed 2, until select_bottle stops it.
                iTween.ScaleTo(GameObject.Find("sorange"), iTween.Hash("x", 0.8f,
	                                                         "y", 0.8f,
	                                                         "easetype", iTween.EaseType.linear,
	                                                         "speed", 2f,
	                                                         "looptype", iTween.LoopType.pingPong));
                GameObject.Find("sorange").GetComponent<tk2dButton>().enabled = true;
            } else if (kite1_counter == 2)
            {
                kite1_counter = 3;
                iTween.ScaleTo(GameObject.Find("sgreen"), iTween.Hash("x", 0.8f,
	                                                         "y", 0.8f,
	                                                         "easetype", iTween.EaseType.linear,
	                                                         "speed", 2f,
	                                                         "looptype", iTween.LoopType.pingPong));
                GameObject.Find("sgreen").GetComponent<tk2dButton>().enabled = true;
            }
        }
        else if (GameManager.Instance.making_kite_select == 2)
        {
            // Kite 2 offers red, then green, then pink. Here the button is enabled before its
            // pulse starts; within one frame this makes no difference.
            if (kite2_counter == 1)
            {
                kite2_counter = 2;
                GameObject.Find("sred").GetComponent<tk2dButton>().enabled = true;
                iTween.ScaleTo(GameObject.Find("sred"), iTween.Hash("x", 0.8f,
	                                                         "y", 0.8f,
	                                                         "easetype", iTween.EaseType.linear,
	                                                         "speed", 2f,
	                                                         "looptype", iTween.LoopType.pingPong));
            } else if (kite2_counter == 2)
            {
                kite2_counter = 3;
                GameObject.Find("sgreen").GetComponent<tk2dButton>().enabled = true;
                iTween.ScaleTo(GameObject.Find("sgreen"), iTween.Hash("x", 0.8f,
	                                                         "y", 0.8f,
	                                                         "easetype", iTween.EaseType.linear,
	                                                         "speed", 2f,
	                                                         "looptype", iTween.LoopType.pingPong));
            } else if (kite2_counter == 3)
            {
                kite2_counter = 4;
                iTween.ScaleTo(GameObject.Find("spink"), iTween.Hash("x", 0.8f,
	                                                         "y", 0.8f,
	                                                         "easetype", iTween.EaseType.linear,
	                                                         "speed", 2f,
	                                                         "looptype", iTween.LoopType.pingPong));
                GameObject.Find("spink").GetComponent<tk2dButton>().enabled = true;
            }
        }
        else if (GameManager.Instance.making_kite_select == 3)
        {
            // Kite 3 offers orange, then green, then pink. These are the same steps as kite 2
            // except for the first color.
            if (kite3_counter == 1)
            {
                kite3_counter = 2;
                iTween.ScaleTo(GameObject.Find("sorange"), iTween.Hash("x", 0.8f,
	                                                         "y", 0.8f,
	                                                         "easetype", iTween.EaseType.linear,
	                                                         "speed", 2f,
	                                                         "looptype", iTween.LoopType.pingPong));
                GameObject.Find("sorange").GetComponent<tk2dButton>().enabled = true;
            } else if (kite3_counter == 2)
            {
                kite3_counter = 3;
                iTween.ScaleTo(GameObject.Find("sgreen"), iTween.Hash("x", 0.8f,
	                                                         "y", 0.8f,
	                                                         "easetype", iTween.EaseType.linear,
	                                                         "speed", 2f,
	                                                         "looptype", iTween.LoopType.pingPong));
                GameObject.Find("sgreen").GetComponent<tk2dButton>().enabled = true;
            } else if (kite3_counter == 3)
            {
                kite3_counter = 4;
                iTween.ScaleTo(GameObject.Find("spink"), iTween.Hash("x", 0.8f,
	                                                         "y", 0.8f,
	                                                         "easetype", iTween.EaseType.linear,
	                                                         "speed", 2f,
	                                                         "looptype", iTween.LoopType.pingPong));
                GameObject.Find("spink").GetComponent<tk2dButton>().enabled = true;
            }
        }
    }

    /// <summary>
    /// Opens front lock 1 and fills the next two pipe segments for the poured color. Only one
    /// branch runs, picked in the order orange, green, pink, red. With no flag set, the pipes are
    /// skipped and the slide of Main and Panel (1) starts at once, followed by the enabling of
    /// front_lock2.
    /// </summary>
    IEnumerator flock1()
    {

        // The lock's turn to z -100 stays in place until flock2 snaps it back to 0 at the end of
        // its run.
        iTween.RotateTo(GameObject.Find("front_lock1"), iTween.Hash("z", -100f,
        	                                                        "easetype", iTween.EaseType.linear,
        	                                                        "time", 0.5f));
        GameObject.Find("flock1_hit").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Clik").GetComponent<AudioSource>().Play();
        GameObject.Find("flock1_indicator").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("front_lock1").GetComponent<tk2dButton>().enabled = false;
        if (orange)
        {
    
            // The second segment widens to x 0.4 over 1 s, and the wait lets it finish before the
            // third starts, so the color moves along the pipe in order.
            iTween.ScaleTo(GameObject.Find("orangein_fFpipe2"), iTween.Hash("x", 0.4f,
	                                                           "easetype", iTween.EaseType.linear,
            	                                              "time", 1f));
            yield return new WaitForSeconds(1f);
            
            // The third segment widens to x 1.3, also over 1 s, so each color branch takes 2 s in
            // total.
            iTween.ScaleTo(GameObject.Find("orangein_fFpipe3"), iTween.Hash("x", 1.3f,
	                                                           "easetype", iTween.EaseType.linear,
	                                                           "time", 1f));
            yield return new WaitForSeconds(1f);

        } else if (green)
        { 

    
            iTween.ScaleTo(GameObject.Find("greenin_fFpipe2"), iTween.Hash("x", 0.4f,
	                                                          "easetype", iTween.EaseType.linear,
	                                                          "time", 1f));
            yield return new WaitForSeconds(1f);
            
            iTween.ScaleTo(GameObject.Find("greenin_fFpipe3"), iTween.Hash("x", 1.3f,
	                                                          "easetype", iTween.EaseType.linear,
	                                                          "time", 1f));
            yield return new WaitForSeconds(1f);

        } else if (pink)
        { 

            
            iTween.ScaleTo(GameObject.Find("pinkin_fFpipe2"), iTween.Hash("x", 0.4f,
	                                                         "easetype", iTween.EaseType.linear,
	                                                         "time", 1f));
            yield return new WaitForSeconds(1f);
            
            iTween.ScaleTo(GameObject.Find("pinkin_fFpipe3"), iTween.Hash("x", 1.3f,
	                                                         "easetype", iTween.EaseType.linear,
	                                                         "time", 1f));
            yield return new WaitForSeconds(1f);

        } else if (red)
        {

   
            iTween.ScaleTo(GameObject.Find("redin_fFpipe2"), iTween.Hash("x", 0.4f,
	                                                        "easetype", iTween.EaseType.linear,
	                                                        "time", 1f));
            yield return new WaitForSeconds(1f);
            
            iTween.ScaleTo(GameObject.Find("redin_fFpipe3"), iTween.Hash("x", 1.3f,
	                                                        "easetype", iTween.EaseType.linear,
	                                                        "time", 1f));
            yield return new WaitForSeconds(1f);
        }
        // With islocal, these x values are relative to each object's parent. Main slides to -9.62
        // and Panel (1) moves to 2.97, both over 0.5 s. flock2 moves them back to 0 and 8.68 when
        // the loop repeats.
        iTween.MoveTo(GameObject.Find("Main"), iTween.Hash("x", -9.62f,
	                                                      "easetype", iTween.EaseType.linear,
	                                                      "time", 0.5f,
	                                                      "islocal", true));
        iTween.MoveTo(GameObject.Find("Panel (1)"), iTween.Hash("x", 2.97f,
	                                                        "easetype", iTween.EaseType.linear,
	                                                        "time", 0.5f,
	                                                        "islocal", true));
        // Enabling front_lock2 hands control to flock2.
        GameObject.Find("flock2_indicator").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("front_lock2").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Pours the color into the tray, carries the tray on the conveyor and clears the color. It
    /// then either ends the level or rewinds the scene for another pour. Only one color branch
    /// runs, tested in the order orange, red, green, pink, and each takes 3.5 s. The flag and all
    /// four of that color's scaled parts are then reset, and the counters decide what comes next.
    /// </summary>
    IEnumerator flock2()
    {
        iTween.RotateTo(GameObject.Find("front_lock2"), iTween.Hash("z", -100f,
        	                                                        "easetype", iTween.EaseType.linear,
        	                                                        "time", 0.5f));
        GameObject.Find("flock2_hit").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Clik").GetComponent<AudioSource>().Play();
        GameObject.Find("flock2_indicator").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("front_lock2").GetComponent<tk2dButton>().enabled = false;
        if (orange)
        {
    
            // The tray particles and sound start together. After 0.5 s the tray color grows in y
            // to 1 over 3 s, and the 3 s wait lets it finish before both are stopped.
            GameObject.Find("orangeColorTray").GetComponent<ParticleSystem>().Play();
            GameObject.Find("water flowing-4 (1)").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(0.5f);
    
            iTween.ScaleTo(GameObject.Find("torange"), iTween.Hash("y", 1f,
	                                                          "easetype", iTween.EaseType.linear,
	                                                          "time", 3f));
            yield return new WaitForSeconds(3f);

            GameObject.Find("orangeColorTray").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("water flowing-4 (1)").GetComponent<AudioSource>().Stop();
        } else if (red)
        {
    
            GameObject.Find("redColorTray").GetComponent<ParticleSystem>().Play();
            GameObject.Find("water flowing-4 (1)").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(0.5f);
    
            iTween.ScaleTo(GameObject.Find("tred"), iTween.Hash("y", 1f,
	                                                       "easetype", iTween.EaseType.linear,
	                                                       "time", 3f));
            yield return new WaitForSeconds(3f);

            GameObject.Find("redColorTray").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("water flowing-4 (1)").GetComponent<AudioSource>().Stop();
        } else if (green)
        {
    
            GameObject.Find("greenColorTray").GetComponent<ParticleSystem>().Play();
            GameObject.Find("water flowing-4 (1)").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(0.5f);
    
            iTween.ScaleTo(GameObject.Find("tgreen"), iTween.Hash("y", 1f,
	                                                         "easetype", iTween.EaseType.linear,
	                                                         "time", 3f));
            yield return new WaitForSeconds(3f);

            GameObject.Find("greenColorTray").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("water flowing-4 (1)").GetComponent<AudioSource>().Stop();
        } else if (pink)
        {
    
            GameObject.Find("pinkColorTray").GetComponent<ParticleSystem>().Play();
            GameObject.Find("water flowing-4 (1)").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(0.5f);
    
            iTween.ScaleTo(GameObject.Find("tpink"), iTween.Hash("y", 1f,
                "easetype", iTween.EaseType.linear,
                "time", 3f));
            yield return new WaitForSeconds(3f);

            GameObject.Find("pinkColorTray").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("water flowing-4 (1)").GetComponent<AudioSource>().Stop();
        }
        yield return new WaitForSeconds(0.5f);

        // The tray is reparented to Image so that the later move of Image carries it along.
        GameObject.Find("tray").transform.parent = GameObject.Find("Image").transform;
        yield return new WaitForSeconds(0.1f);

        GameObject.Find("conveyor machine (1)").GetComponent<AudioSource>().Play();
        // Resume restarts any tweens on Bolt1 to Bolt18 that were left paused by the Pause loop at
        // the end of an earlier run.
        for (int i = 1; i <= 18; i++)
        {
            iTween.Resume(GameObject.Find("Bolt" + i));
        }
        for (int i = 1; i <= 18; i++)
        {
            // Each bolt gets a RotateBy loop of -10 degrees on z at speed 700, which runs until
            // the Pause loop below.
            iTween.RotateBy(GameObject.Find("Bolt" + i), iTween.Hash("z", -10f,
	                                                             "speed", 700f,
	                                                             "easetype", iTween.EaseType.linear,
	                                                             "looptype", iTween.LoopType.loop));
        }
        // Image travels to local x 8.51 over 1.5 s, the same length as the wait after it, carrying
        // the tray.
        iTween.MoveTo(GameObject.Find("Image"), iTween.Hash("x", 8.51f,
            "easetype", iTween.EaseType.linear,
            "time", 1.5f,
            "islocal", true));
        yield return new WaitForSeconds(1.5f);

        // Moving the tray back under Main keeps it from following Image when Image is later
        // snapped back to x 2.36.
        GameObject.Find("tray").transform.parent = GameObject.Find("Main").transform;
        yield return new WaitForSeconds(0.1f);
        // Only the first set flag in this order is cleared. Its tray fill goes to y 0 and its
        // three pipe segments go to x 0, each in 0.01 s.
        if (orange)
        {
            orange = false;
            
            iTween.ScaleTo(GameObject.Find("torange"), iTween.Hash("y", 0f,
	                                                         "easetype", iTween.EaseType.linear,
	                                                         "time", 0.01f));
            iTween.ScaleTo(GameObject.Find("orangein_fFpipe2"), iTween.Hash("x", 0f,
	                                                           "easetype", iTween.EaseType.linear,
	                                                           "time", 0.01f));
            iTween.ScaleTo(GameObject.Find("orangein_fFpipe3"), iTween.Hash("x", 0f,
	                                                           "easetype", iTween.EaseType.linear,
	                                                           "time", 0.01f));
            iTween.ScaleTo(GameObject.Find("orangein_fFpipe1"), iTween.Hash("x", 0f,
	                                                           "easetype", iTween.EaseType.linear,
	                                                           "time", 0.01f));
        } else if (red)
        {
            red = false;
            
            iTween.ScaleTo(GameObject.Find("tred"), iTween.Hash("y", 0f,
	                                                      "easetype", iTween.EaseType.linear,
	                                                      "time", 0.01f));
            iTween.ScaleTo(GameObject.Find("redin_fFpipe2"), iTween.Hash("x", 0f,
	                                                        "easetype", iTween.EaseType.linear,
	                                                        "time", 0.01f));
            iTween.ScaleTo(GameObject.Find("redin_fFpipe3"), iTween.Hash("x", 0f,
	                                                        "easetype", iTween.EaseType.linear,
	                                                        "time", 0.01f));
            iTween.ScaleTo(GameObject.Find("redin_fFpipe1"), iTween.Hash("x", 0f,
	                                                        "easetype", iTween.EaseType.linear,
	                                                        "time", 0.01f));
        } else if (green)
        {
            green = false;
            
            iTween.ScaleTo(GameObject.Find("tgreen"), iTween.Hash("y", 0f,
	                                                        "easetype", iTween.EaseType.linear,
	                                                        "time", 0.01f));
            iTween.ScaleTo(GameObject.Find("greenin_fFpipe2"), iTween.Hash("x", 0f,
	                                                          "easetype", iTween.EaseType.linear,
	                                                          "time", 0.01f));
            iTween.ScaleTo(GameObject.Find("greenin_fFpipe3"), iTween.Hash("x", 0f,
	                                                          "easetype", iTween.EaseType.linear,
	                                                          "time", 0.01f));
            iTween.ScaleTo(GameObject.Find("greenin_fFpipe1"), iTween.Hash("x", 0f,
	                                                          "easetype", iTween.EaseType.linear,
	                                                          "time", 0.01f));
        } else if (pink)
        {
            pink = false;
            
            iTween.ScaleTo(GameObject.Find("tpink"), iTween.Hash("y", 0f,
	                                                       "easetype", iTween.EaseType.linear,
	                                                       "time", 0.01f));
            iTween.ScaleTo(GameObject.Find("pinkin_fFpipe2"), iTween.Hash("x", 0f,
	                                                         "easetype", iTween.EaseType.linear,
	                                                         "time", 0.01f));
            iTween.ScaleTo(GameObject.Find("pinkin_fFpipe3"), iTween.Hash("x", 0f,
	                                                         "easetype", iTween.EaseType.linear,
	                                                         "time", 0.01f));
            iTween.ScaleTo(GameObject.Find("pinkin_fFpipe1"), iTween.Hash("x", 0f,
	                                                         "easetype", iTween.EaseType.linear,
	                                                         "time", 0.01f));
        }
        for (int i = 1; i <= 18; i++)
        {
            // Pause keeps the bolt tweens so the Resume loop can restart them on the next run; the
            // conveyor sound stops with them.
            iTween.Pause(GameObject.Find("Bolt" + i));
        }
        GameObject.Find("conveyor machine (1)").GetComponent<AudioSource>().Stop();

        // End check. Example: with making_kite_select 1, the first run leaves kite1_counter at 2,
        // so the else branch rewinds. The second block step sets it to 3, and this branch is
        // taken. All three counters go back to 1 whichever kite was used.
        if (kite1_counter == 3 || kite2_counter == 4 || kite3_counter == 4)
        {
            kite1_counter = 1;
            kite2_counter = 1;
            kite3_counter = 1;

            // Both front locks are snapped back to z 0 before the next button appears.
            iTween.RotateTo(GameObject.Find("front_lock2"), iTween.Hash("z", 0f,
            	                                                        "easetype", iTween.EaseType.linear,
            	                                                        "time", 0.01f));
            iTween.RotateTo(GameObject.Find("front_lock1"), iTween.Hash("z", 0f,
            	                                                        "easetype", iTween.EaseType.linear,
            	                                                        "time", 0.01f));
            yield return new WaitForSeconds(1f);

            // The next button is made visible and clickable, then pulses to 0.8 with a pingPong
            // loop at speed 3 until next_level runs.
            GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("next").GetComponent<SpriteRenderer>().enabled = true;
            iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x", 0.8f,
            	                                                            "y", 0.8f,
            	                                                            "easetype", iTween.EaseType.linear,
            	                                                            "looptype", iTween.LoopType.pingPong,
            	                                                            "speed", 3f));
        } else
        {
            // Rewinds for another pour. Main and Panel (1) slide back over 0.5 s and Image jumps
            // to x 2.36 in 0.01 s. The 0.7 s wait lets the slide finish before the locks and tray
            // are reset.
            iTween.MoveTo(GameObject.Find("Main"), iTween.Hash("x", 0f,
	                                                      "easetype", iTween.EaseType.linear,
	                                                      "time", 0.5f,
	                                                      "islocal", true));
            iTween.MoveTo(GameObject.Find("Panel (1)"), iTween.Hash("x", 8.68f,
	                                                        "easetype", iTween.EaseType.linear,
	                                                        "time", 0.5f,
	                                                        "islocal", true));
            iTween.MoveTo(GameObject.Find("Image"), iTween.Hash("x", 2.36f,
            	                                                          "easetype", iTween.EaseType.linear,
            	                                                          "time", 0.01f,
            	                                                          "islocal", true));
            yield return new WaitForSeconds(0.7f);
            iTween.RotateTo(GameObject.Find("front_lock2"), iTween.Hash("z", 0f,
            	                                                        "easetype", iTween.EaseType.linear,
            	                                                        "time", 0.01f));
            iTween.RotateTo(GameObject.Find("front_lock1"), iTween.Hash("z", 0f,
            	                                                        "easetype", iTween.EaseType.linear,
            	                                                        "time", 0.01f));
            // The tray is sent to the value of ref_tray's transform.position over 0.1 s.
            iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("position", GameObject.Find("ref_tray").transform.position,
            	                                                    "time", 0.1f,
            	                                                    "islocal", true));
            // Re-enabling back_lock loops the sequence back to block, which offers the next bottle
            // for the current kite.
            GameObject.Find("block_indicator").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("back_lock").GetComponent<tk2dButton>().enabled = true;
        }
    }

    /// <summary>
    /// Ends the level. It hides and disables the next button so the step runs only once, plays the
    /// spiral effects and sound, waits 2.5 s, then loads LoadingScene with SceneNumber set to 8.
    /// </summary>
    IEnumerator next_level()
    {
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("next").GetComponent<SpriteRenderer>().enabled = false;

        GameObject.Find("next_hit").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Clik").GetComponent<AudioSource>().Play();
        // The loop starts spiral1 through spiral6. Each one must exist and be active, because
        // GameObject.Find returns null otherwise and GetComponent would then throw.
        for (int i = 1; i <= 6; i++)
        {
            GameObject.Find("spiral" + i).GetComponent<ParticleSystem>().Play();
        }
        GameObject.Find("spiral_sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(2.5f);
        LoadingScene.SceneNumber = 8;
        Application.LoadLevel("LoadingScene");
    }
}
