/*
 * Turns clicks on world buttons into scene loads. After a short startup delay, each frame starts a
 * coroutine that, on mouse release, raycasts from the main camera and branches on the name of the
 * object it hits. While motherMover.sliding is false, the hit button is enlarged, a click sound
 * plays through the attached audio source, and after a short wait loadEpisode loads either the
 * episode's selection scene or its intro video. loadEpisode keeps PlayerPrefs keys that record
 * which intro videos have already played.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class worldSelectionButtons : MonoBehaviour
{
    public int btnIndex;

    public AudioClip clickOpen;


    /// <summary>
    /// Stays false until activateTouch has waited firstTouchDelay seconds, so Update handles no
    /// clicks before then.
    /// </summary>
    bool firstTouchDelayFlag;

    /// <summary>
    /// Delay in seconds from Start until clicks are accepted.
    /// </summary>
    float firstTouchDelay = .6f;

    void Start()
    {
        // Resting button size. A click enlarges an episode button to 6.6, which is 10% wider in x
        // and z, while y stays flat at 0.01.
        transform.localScale = new Vector3(6, 0.01f, 6);
        firstTouchDelayFlag = false;
        StartCoroutine(activateTouch());
    }

    /// <summary>
    /// Opens input only after the delay, so a mouse release within the first 0.6 seconds is
    /// ignored.
    /// </summary>
    IEnumerator activateTouch()
    {
        yield return new WaitForSeconds(firstTouchDelay);
        firstTouchDelayFlag = true;
    }

    void Update()
    {
        // Once input is enabled, a new touchManager coroutine starts every frame. Each one checks
        // for a mouse release on its first frame and ends at once if there is none.
        if (firstTouchDelayFlag)
            StartCoroutine(touchManager());
    }

    IEnumerator touchManager()
    {
        // GetMouseButtonUp is true only in the frame the left button is released, so one click
        // reaches this branch once.
        if (Input.GetMouseButtonUp(0))
        {
            RaycastHit hitInfo = new RaycastHit();
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            // Only objects with a collider can be hit, and the name of the nearest hit object
            // selects the action below.
            if (Physics.Raycast(ray, out hitInfo))
            {
                string objectHitName = hitInfo.transform.gameObject.name;
                // After this short wait, the sliding check reads the state from a later frame.
                // While motherMover.sliding is true, the click is dropped.
                yield return new WaitForSeconds(.01f);
                if (motherMover.sliding == false)
                {
                    switch (objectHitName)
                    {
                        case "ep_1_button":
                            // Enlarges the pressed button as feedback, then waits 0.4 s so the
                            // sound and the new size show before the scene changes.
                            hitInfo.transform.gameObject.transform.localScale = new Vector3(6.6f, 0.01f, 6.6f);
                            playSfx(clickOpen);
                            yield return new WaitForSeconds(.4f);
                            loadEpisode("level_Selection_ep1");
                            break;
                        case "ep_2_button":
                            hitInfo.transform.gameObject.transform.localScale = new Vector3(6.6f, 0.01f, 6.6f);
                            playSfx(clickOpen);
                            yield return new WaitForSeconds(.4f);
                            loadEpisode("level_Selection_ep2");
                            break;
                        case "ep_3_button":
                            hitInfo.transform.gameObject.transform.localScale = new Vector3(6.6f, 0.01f, 6.6f);
                            playSfx(clickOpen);
                            yield return new WaitForSeconds(.4f);
                            loadEpisode("level_Selection_ep3");
                            break;
                        case "ep_4_button":
                            hitInfo.transform.gameObject.transform.localScale = new Vector3(6.6f, 0.01f, 6.6f);
                            playSfx(clickOpen);
                            yield return new WaitForSeconds(.4f);
                            loadEpisode("level_Selection_ep4");
                            break;
                        case "ep_5_button":
                            hitInfo.transform.gameObject.transform.localScale = new Vector3(6.6f, 0.01f, 6.6f);
                            playSfx(clickOpen);
                            yield return new WaitForSeconds(.4f);
                            loadEpisode("level_Selection_ep5");
                            break;
                        case "ep_6_button":
                            hitInfo.transform.gameObject.transform.localScale = new Vector3(6.6f, 0.01f, 6.6f);
                            playSfx(clickOpen);
                            yield return new WaitForSeconds(.4f);
                            loadEpisode("level_Selection_ep6");
                            break;
                        case "ep_7_button":
                            hitInfo.transform.gameObject.transform.localScale = new Vector3(6.6f, 0.01f, 6.6f);
                            playSfx(clickOpen);
                            yield return new WaitForSeconds(.4f);
                            break;
                        case "startingVideo":
                            // This button's pressed size is 1.8 rather than 6.6. It loads
                            // introVid_ep0 directly, with no PlayerPrefs check.
                            hitInfo.transform.gameObject.transform.localScale = new Vector3(1.8f, 0.01f, 1.8f);
                            playSfx(clickOpen);
                            yield return new WaitForSeconds(.4f);
                            Application.LoadLevel ("introVid_ep0");
                            break;
                    }
                }
            }
        }
    }

    // the first time an episode is opened, its intro video plays before the world loads
    public void loadEpisode(string _sceneToLoad)
    {
        // The cases differ only in their number. For level_Selection_ep3, it checks
        // level_3_intro_has_played, and if the key is absent it sets the key and loads
        // introVid_ep3. A name that matches no case loads nothing.
        switch (_sceneToLoad)
        {
            case "level_Selection_ep1":
				// Only the key's presence counts, not its stored value. The key is written before
				// the video scene loads, so the video plays once for as long as the saved
				// preferences last.
				if(PlayerPrefs.HasKey("level_1_intro_has_played")) {
					Debug.Log("has keyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyy");
                    Application.LoadLevel ("level_Selection_ep1");
				} else {
					PlayerPrefs.SetInt("level_1_intro_has_played", 1);
					Application.LoadLevel ("introVid_ep1");
				}
                break;
            case "level_Selection_ep2":
				if(PlayerPrefs.HasKey("level_2_intro_has_played")) {
                    Application.LoadLevel ("level_Selection_ep2");
				} else {
					PlayerPrefs.SetInt("level_2_intro_has_played", 1);
					Application.LoadLevel ("introVid_ep2");
				}
                break;
            case "level_Selection_ep3":
				if(PlayerPrefs.HasKey("level_3_intro_has_played")) {
                    Application.LoadLevel ("level_Selection_ep3");
				} else {
					PlayerPrefs.SetInt("level_3_intro_has_played", 1);
					Application.LoadLevel ("introVid_ep3");
				}
                break;
            case "level_Selection_ep4":
				if(PlayerPrefs.HasKey("level_4_intro_has_played")) {
                    Application.LoadLevel ("level_Selection_ep4");
				} else {
					PlayerPrefs.SetInt("level_4_intro_has_played", 1);
					Application.LoadLevel ("introVid_ep4");
				}
                break;
            case "level_Selection_ep5":
				if(PlayerPrefs.HasKey("level_5_intro_has_played")) {
                    Application.LoadLevel ("level_Selection_ep5");
				} else {
					PlayerPrefs.SetInt("level_5_intro_has_played", 1);
					Application.LoadLevel ("introVid_ep5");
				}
                break;
            case "level_Selection_ep6":
				if(PlayerPrefs.HasKey("level_6_intro_has_played")) {
                    Application.LoadLevel ("level_Selection_ep6");
				} else {
					PlayerPrefs.SetInt("level_6_intro_has_played", 1);
					Application.LoadLevel ("introVid_ep6");
				}
                break;
        }
    }

    public void playSfx(AudioClip _sfx)
    {
        // Uses the AudioSource on this game object. The clip is assigned on every call, but Play
        // is called only when nothing is playing.
        audio.clip = _sfx;
        if (!audio.isPlaying)
            audio.Play();
    }
}
