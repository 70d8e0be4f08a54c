/*
 * Trigger handler for one of four tools, chosen by the name of the object this script is on,
 * acting on tagged drops and dots that it overlaps. The water and press tools fill or fade each
 * "water_drop" step by step and count finished drops. At 21 they stop their sound and effects,
 * send the tool back and highlight the next button. The sketching and cutter tools show or hide
 * "draw_dots". Because OnTriggerStay returns IEnumerator, Unity runs each call as a coroutine, so
 * its waits pause only that run while later physics steps keep calling in.
 */
using UnityEngine;
using System.Collections;


public class cuttingCollider2 : MonoBehaviour {
     /// <summary>
     /// Counts finished drops for the tool this instance is on. Each tool object has its own copy,
     /// and it is reset to 0 when it reaches 21.
     /// </summary>
     int water_counter;
     /// <summary>
     /// Counts dots hidden by the cutter branch.
     /// </summary>
     int dot_counter;
    
    IEnumerator OnTriggerStay(Collider col)
    {
        if (gameObject.transform.name == "water_collider" && col.gameObject.transform.tag == "water_drop")
        {
            // Each stay step raises the drop's alpha by 0.05 and forces its color to white, so
            // from alpha 0 it takes about 20 steps to reach 1.
            col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, col.gameObject.GetComponent<SpriteRenderer>().color.a +0.05f );
            if (col.gameObject.GetComponent<SpriteRenderer>().color.a >=1)
            {
                // Turning the drop's collider off ends further trigger calls for it, so it is
                // counted only once.
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                water_counter++;
                // The finish runs on the 21st completed drop. The counter is reset right away so
                // that a later run starts again from 0.
                if (water_counter == 21)
                {
                    GameObject.Find("indicator1").GetComponent<SpriteRenderer>().enabled = false;
                    ralsanix.elnerex.sound_stop("showerS");
                    ralsanix.elnerex.fantastic();
                    water_counter = 0;
                    // Drag is removed before the 1 second tween and added back after the matching
                    // 1 second wait, so no Drag component is on the object while it is being
                    // moved.
                    Destroy(GameObject.Find("machine_part").GetComponent<Drag>());
                    // Disabling the tool's own trigger keeps further drops from reaching this
                    // branch.
                    GameObject.Find("water_collider").GetComponent<BoxCollider>().enabled = false ; 
                    ralsanix.elnerex.move("machine_part",6.12f,4.41f,1f);
                    yield return new WaitForSeconds(1f);
                    GameObject.Find("machine_part").AddComponent<Drag>();
                    GameObject.Find("OFF").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("ON").GetComponent<SpriteRenderer>().enabled = false ;
                    for (int i = 1; i <= 2 ; i++)
                    {
                        GameObject.Find("water_shower"+i).GetComponent<ParticleSystem>().Stop();
                    }
                    GameObject.Find("fun_btn2").GetComponent<tk2dButton>().enabled = true ;

                    // Rebind resets the animator and Play starts the clip. After 0.3 seconds the
                    // animator is disabled, leaving the button frozen at that pose before the
                    // looping shake starts.
                    GameObject.Find("fun_btn2").GetComponent<Animator>().Rebind();
                    GameObject.Find("fun_btn2").GetComponent<Animator>().Play("funButton2Anime");
                    GameObject.Find("fun_btn2").GetComponent<Animator>().enabled = true;
                    yield return new WaitForSeconds(0.3f);
                    GameObject.Find("fun_btn2").GetComponent<Animator>().enabled = false;
                    iTween.ShakeScale(GameObject.Find("fun_btn2"), iTween.Hash("x", 0.1f, "y", 0.1f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));

                }
            }
        } // end if firtst

        if (gameObject.transform.name == "pressMachine" && col.gameObject.transform.tag == "water_drop")
        {
            // Each step fades both the drop and the shared "ironLayer" by 0.05. With several drops
            // overlapping, the layer fades once per drop on each step.
            col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.05f);
            GameObject.Find("ironLayer").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("ironLayer").GetComponent<SpriteRenderer>().color.a - 0.05f);

            if (col.gameObject.GetComponent<SpriteRenderer>().color.a <= 0)
            {

                // A drop counts only once both it and the iron layer are fully faded. A drop that
                // empties earlier keeps its collider and waits, uncounted, until the layer reaches
                // 0.
                if (GameObject.Find("ironLayer").GetComponent<SpriteRenderer>().color.a <= 0)
                {
                    col.gameObject.GetComponent<BoxCollider>().enabled = false;
                    water_counter++;
                    if (water_counter == 21)
                    {
                        ralsanix.elnerex.sprite_off("ironLayer");
                        GameObject.Find("indicator2").GetComponent<SpriteRenderer>().enabled = false;
                        ralsanix.elnerex.sound_stop("ironS");
                        ralsanix.elnerex.good_job();
                        water_counter = 0;
                        Destroy(GameObject.Find("pressMachine").GetComponent<Drag>());
                        ralsanix.elnerex.move("pressMachine", -11.28f, 2.15f, 1f);
                        yield return new WaitForSeconds(1f);
                        GameObject.Find("pressMachine").AddComponent<Drag>();
                        GameObject.Find("offp").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("onp").GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("Steam").GetComponent<ParticleSystem>().Stop();

                        GameObject.Find("fun_btn3").GetComponent<tk2dButton>().enabled = true;
                        GameObject.Find("fun_btn3").GetComponent<Animator>().Rebind();
                        GameObject.Find("fun_btn3").GetComponent<Animator>().Play("funButton3Anime");
                        GameObject.Find("fun_btn3").GetComponent<Animator>().enabled = true;
                        yield return new WaitForSeconds(0.3f);
                        GameObject.Find("fun_btn3").GetComponent<Animator>().enabled = false;
                        iTween.ShakeScale(GameObject.Find("fun_btn3"), iTween.Hash("x", 0.1f, "y", 0.1f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));

                        // Enables the colliders on "line (1)" through "line (170)". Each of those
                        // names must exist as an active object, or Find returns null and the loop
                        // throws.
                        for (int i = 1; i <= 170; i++)
                        {
                            GameObject.Find("line ("+i+")").GetComponent<BoxCollider>().enabled = true ; 

                        }


                    }
                }


            }
        } // end press machine  

        if (gameObject.transform.name == "sketching-machine" && col.gameObject.transform.tag == "draw_dots")
        {
            // Shows the dot and turns its collider off, so the sketch acts on each dot once.
            col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
        } // end if 


        if (gameObject.transform.name == "cutter_machine" && col.gameObject.transform.tag == "draw_dots")
        {
            // Counts and hides each dot the cutter passes over. Disabling the dot's collider stops
            // it being counted again.
            dot_counter++;
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
        } // end if 
        



    } // end OnTriggerStay







} // end class 
