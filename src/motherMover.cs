/*
 * Scrolls this object horizontally with mouse or touch drags and snaps it to slots spaced nine
 * units apart. LateUpdate measures each frame's drag in mouseDelta, which slideManager reads on
 * the following Update. On release, a coroutine glides the object on to the next slot, and
 * checkPlacement corrects the end point and unlocks dragging. updateBulbPosition moves a marker
 * and sets a translated title whenever x sits exactly on a slot. canSlide and the static sliding
 * flag keep a new drag or glide from starting while one runs.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class motherMover : MonoBehaviour
{
  public float scrollSpeedModifier;
  private float touchDeltaPosition;
  private bool canSlide;
  [NonSerialized]
  public static bool sliding;
  /// <summary>
  /// Slot x where the last finished glide ended; each release measures its drag distance from here.
  /// </summary>
  private float previousX;
  /// <summary>
  /// Units the glide travels past the release point, recomputed on each release; it keeps its last
  /// value when no step matches.
  /// </summary>
  private int jumpOffset;
  private float slideSpeed;
  public GameObject bulb;
  public GameObject levelTitle;
  /// <summary>
  /// Marker x for each slot, with index i used for x = -9 * i.
  /// </summary>
  public float[] bulbPositions;
  private Vector3 mouseDelta;
  private Vector3 mouseLastPos;
  public motherMover()
  {
    scrollSpeedModifier = 1.5f;
    slideSpeed = 3f;
    mouseDelta = Vector3.zero;
    mouseLastPos = Vector3.zero;
  }

  public virtual void Awake()
  {
    Vector3 position = transform.position;
    position.x = 0;
    transform.position = position;
    canSlide = true;
    // Clears the static flag, which another instance may have left set.
    sliding = false;
  }

  public virtual void Start()
  {
    Screen.sleepTimeout = SleepTimeout.NeverSleep;
    // Awake has already put x at 0, so the first drag is measured from slot 0.
    previousX = transform.position.x;
    jumpOffset = 2;
  }

  public virtual void Update()
  {
    slideManager();
    updateBulbPosition();
    // Clamped after the drag and glide moves, so x stays within [-45, 0] between frames.
    if (transform.position.x > 0)
    {
      Vector3 position = transform.position;
      position.x = 0;
      transform.position = position;
    }
    if (transform.position.x < -45)
    {
      Vector3 position = transform.position;
      position.x = -45;
      transform.position = position;
    }
    print("canSlide: " + canSlide);
  }

  public virtual void LateUpdate()
  {
    // Runs after every Update, so slideManager always sees the delta measured on the previous
    // frame.
    calculateMouseDelta();
  }

  public virtual void calculateMouseDelta()
  {
    if (Input.GetMouseButtonDown(0))
    {
      // On the press frame only the start point is stored; mouseDelta keeps its old value.
      mouseLastPos = Input.mousePosition;
    }
    else if (Input.GetMouseButton(0))
    {
      mouseDelta = Input.mousePosition - mouseLastPos;
      Debug.Log("delta X : " + mouseDelta.x);
      mouseLastPos = Input.mousePosition;
    }
  }

  public virtual void updateBulbPosition()
  {
    float xPos = transform.position.x;
    Vector3 bulbPos;
    // Exact float comparisons, so the marker and title change only when x lands precisely on a
    // slot, as the glide and the clamps leave it.
    if (xPos == 0)
    {
      bulbPos = bulb.transform.position;
      bulbPos.x = bulbPositions[0];
      bulb.transform.position = bulbPos;
      levelTitle.GetComponent<TextMesh>().text = LanguageManager.Translate("LANG_WORLD_LEVNAME_01");
    }
    else if (xPos == -9)
    {
      bulbPos = bulb.transform.position;
      bulbPos.x = bulbPositions[1];
      bulb.transform.position = bulbPos;
      levelTitle.GetComponent<TextMesh>().text = LanguageManager.Translate("LANG_WORLD_LEVNAME_02");
    }
    else if (xPos == -18)
    {
      bulbPos = bulb.transform.position;
      bulbPos.x = bulbPositions[2];
      bulb.transform.position = bulbPos;
      levelTitle.GetComponent<TextMesh>().text = LanguageManager.Translate("LANG_WORLD_LEVNAME_03");
    }
    else if (xPos == -27)
    {
      bulbPos = bulb.transform.position;
      bulbPos.x = bulbPositions[3];
      bulb.transform.position = bulbPos;
      levelTitle.GetComponent<TextMesh>().text = LanguageManager.Translate("LANG_WORLD_LEVNAME_04");
    }
    else if (xPos == -36)
    {
      bulbPos = bulb.transform.position;
      bulbPos.x = bulbPositions[4];
      bulb.transform.position = bulbPos;
      levelTitle.GetComponent<TextMesh>().text = LanguageManager.Translate("LANG_WORLD_LEVNAME_05");
    }
    else if (xPos == -45)
    {
      bulbPos = bulb.transform.position;
      bulbPos.x = bulbPositions[5];
      bulb.transform.position = bulbPos;
      levelTitle.GetComponent<TextMesh>().text = LanguageManager.Translate("LANG_WORLD_LEVNAME_06");
    }
    else if (xPos == -54)
    {
      bulbPos = bulb.transform.position;
      bulbPos.x = bulbPositions[6];
      bulb.transform.position = bulbPos;
      levelTitle.GetComponent<TextMesh>().text = LanguageManager.Translate("LANG_WORLD_LEVNAME_07");
    }
  }

  public virtual void slideManager()
  {
    // Deltas smaller than 5 pixels either way leave x alone; movement scales with the delta,
    // scrollSpeedModifier and frame time.
    if (Input.GetMouseButton(0) && canSlide)
      if (mouseDelta.x >= 5 || mouseDelta.x <= -5)
      {
        print("I\'m Active!!!!");
        touchDeltaPosition = mouseDelta.x;
        Vector3 position = transform.position;
        position.x = transform.position.x + touchDeltaPosition * scrollSpeedModifier * Time.deltaTime;
        transform.position = position;
      }
    if (Input.GetMouseButtonUp(0))
      if (transform.position.x != Mathf.Ceil(transform.position.x) && !sliding)
      {
        // An integer x counts as already placed, so no glide starts. Both flags block further
        // drags and glides until checkPlacement clears them.
        canSlide = false;
        sliding = true;
        float distance = Mathf.Abs(transform.position.x - previousX);
        // Finds the step with step < distance <= step + 1 and turns it into the distance left to
        // the next slot. For example, a drag of 2.3 from 0 gives step 2 and jumpOffset 6, and the
        // glide target Floor(-2.3 - 6) is -9. Distances of 0 or above 45 match no step.
        for (int step = 0; step < 45; step++)
        {
          if (distance > step && distance <= step + 1)
          {
            jumpOffset = 8 - step % 9;
            break;
          }
        }
        // A drag left of previousX glides on toward smaller x, and any other drag glides toward
        // larger x.
        if (transform.position.x < previousX)
          StartCoroutine_Auto(slideToSafePos(transform.position.x, 1, jumpOffset));
        else
          StartCoroutine_Auto(slideToSafePos(transform.position.x, -1, jumpOffset));
      }
  }

  public virtual IEnumerator slideToSafePos(float _myPos, int _dir, int _jumpOffset)
  {
    // t grows by slideSpeed times frame time, so a glide lasts about a third of a second.
    // SmoothStep clamps t, so the last frame lands exactly on the target.
    float t = 0;
    if (_dir == -1)
    {
      while (t <= 1f)
      {
        t += Time.deltaTime * slideSpeed;
        Vector3 position = transform.position;
        position.x = Mathf.SmoothStep(_myPos, Mathf.Ceil(_myPos + _jumpOffset), t);
        transform.position = position;
        yield return null;
      }
      // Only a glide that ended on its target records the new previousX and calls checkPlacement,
      // which unlocks dragging.
      if (transform.position.x == Mathf.Ceil(_myPos + _jumpOffset))
      {
        touchDeltaPosition = 0;
        previousX = transform.position.x;
        checkPlacement(transform.position.x);
        yield break;
      }
    }
    else
    {
      while (t <= 1f)
      {
        t += Time.deltaTime * slideSpeed;
        Vector3 position = transform.position;
        position.x = Mathf.SmoothStep(_myPos, Mathf.Floor(_myPos - _jumpOffset), t);
        transform.position = position;
        yield return null;
      }
      if (transform.position.x == Mathf.Floor(_myPos - _jumpOffset))
      {
        touchDeltaPosition = 0;
        previousX = transform.position.x;
        checkPlacement(transform.position.x);
        yield break;
      }
    }
  }

  public virtual void checkPlacement(float _pos)
  {
    // Positions that are multiples of nine count as slot positions; values one unit off a slot are
    // nudged onto it, and any other offset goes to 0, the value wordXPos starts at.
    if ((transform.position.x - 9) % 9 == 0)
    {
      // The float remainder is also zero for negatives: for x = -18, -18 - 9 gives -27, and -27 %
      // 9 is 0.
      canSlide = true;
      sliding = false;
    }
    else
    {
      int wordXPos = 0;
      if ((transform.position.x + 1) % 9 == 0)
        wordXPos = (int)(transform.position.x + 1);
      else if ((transform.position.x - 1) % 9 == 0)
        wordXPos = (int)(transform.position.x - 1);
      Vector3 position = transform.position;
      position.x = wordXPos;
      transform.position = position;
      canSlide = true;
      sliding = false;
    }
    // Cleared so that the next press, whose first frames run slideManager before LateUpdate
    // refreshes mouseDelta, does not reuse this drag's delta.
    mouseDelta = Vector3.zero;
    mouseLastPos = Vector3.zero;
  }
}
