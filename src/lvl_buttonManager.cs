/*
 * Runs a two-page level-select screen where finger drags slide a holder sideways, lifting the
 * finger snaps it to a page, and a released click on a named button loads a scene. Awake puts the
 * holder at x = 0 on page 1, and Start opens taps 0.6 seconds later. Each frame, Update calls
 * slideManager, which drags the holder and, once no finger is down, starts slideTo toward page N's
 * position at x = -(N-1)*20. Update may then start touchManager to raycast the click. canSlide is
 * the lock between these: slideManager clears it when a snap starts, and slideTo sets it again on
 * arrival.
 */
using UnityEngine;
using System.Collections;


/// <summary>
/// pageHolder must be assigned in the Inspector before Awake runs, because Awake reads its position
/// at once. The object also needs an AudioSource, since playSfx reads the audio property without a
/// null check.
/// </summary>
[System.Serializable]
public class lvl_buttonManager : MonoBehaviour {

    
    /// <summary>
    /// Parent of the page contents. Only its x is changed here: drags add to it, and slideTo eases
    /// it to a page position, which is 0 or a multiple of -20.
    /// </summary>
    public Transform pageHolder;
    
    int __tmpCounter = 1;
    bool canUsingMouse= false;
    bool isMoveForward = false;
    /// <summary>
    /// Drag threshold, in the same units as Touch.deltaPosition.x (pixels moved since the previous
    /// frame). Taps are only looked for while the latest drag delta stays under 1.75 either way.
    /// </summary>
    float deltaX = 1.75f;
    /// <summary>
    /// Latest horizontal touch delta, written on every frame a finger is down, so it is 0 whenever
    /// the finger holds still. slideTo zeroes it after a snap.
    /// </summary>
    float touchDeltaPosition;
    /// <summary>
    /// True while the holder may follow the finger or start a snap. It is false from the moment
    /// slideManager starts slideTo until slideTo reaches its target. The tap check in Update also
    /// needs it true.
    /// </summary>
    bool canSlide;
    /// <summary>
    /// Page shown, counted from 1. It is static, so all instances share one value and other code
    /// can read it as lvl_buttonManager.currentPage, but Awake sets it back to 1 on every scene
    /// load.
    /// </summary>
    [System.NonSerialized]
    
    public static int currentPage;
    /// <summary>
    /// Number of pages. Page N rests at holder x = -(N-1)*20, so with 2 pages the holder settles
    /// only at 0 or -20.
    /// </summary>
    int totalPages;
    /// <summary>
    /// Last non-zero drag delta. Unlike touchDeltaPosition it keeps its sign after the finger
    /// stops, and that sign picks the snap direction once the finger lifts. At 0, no snap is
    /// started and the holder stays where it is.
    /// </summary>
    float deltaSlide;
    /// <summary>
    /// True when the holder x lies close to an even number. It is recomputed at the end of each
    /// Update, so the tap check reads the previous frame's value.
    /// </summary>
    bool canTapButtons;
    /// <summary>
    /// clickOpen plays on a recognised tap, and slideFx plays when a swipe changes page. Both go
    /// through playSfx.
    /// </summary>
    public AudioClip clickOpen;
    public AudioClip clickLock;
    public AudioClip slideFx;
    /// <summary>
    /// Blocks taps until tmpDisableButton clears it, 0.6 seconds after Start.
    /// </summary>
    bool tmpDisableTap = true;
    /// <summary>
    /// Resets all paging state on scene load. The holder goes to x = 0, the position of page 1, to
    /// match currentPage = 1. The snap targets in slideTo are computed from the page number, so the
    /// two must agree. Only x is changed, and y and z keep their placed values.
    /// </summary>
    public virtual void  Awake (){
        Vector3 newPosition = pageHolder.position;
        
        newPosition.x = 0;
        pageHolder.position = newPosition;
        canUsingMouse= false;
        isMoveForward = false;
        deltaSlide= 0;
        canTapButtons = true;
        canSlide= true;
        currentPage= 1;
        totalPages= 2;
    }
    public virtual void  Start (){
        // The delay coroutine starts here, after Awake. Until it finishes, Update starts no
        // touchManager, so a click carried over from the previous screen cannot open a level.
        StartCoroutine_Auto(tmpDisableButton());
    }
    public virtual IEnumerator  tmpDisableButton (){
        // WaitForSeconds counts scaled game time, so the delay stretches if Time.timeScale is
        // lowered.
        yield return new WaitForSeconds(0.6f);
        tmpDisableTap = false;
    }
    /// <summary>
    /// slideManager runs first, so a drag or a snap started this frame has already updated
    /// touchDeltaPosition and canSlide before the tap check reads them. canTapButtons is updated
    /// last.
    /// </summary>
    public virtual void  Update (){
        slideManager();
        // A new touchManager coroutine is started on every frame where these conditions hold. Each
        // one only acts if that frame is a mouse-button release, so frames without a release
        // finish at once. touchDeltaPosition within deltaX (1.75) either way means the finger is not
        // currently dragging hard. slideTo resets it to 0 after a snap, which lets taps through again.
        if(Mathf.Abs(touchDeltaPosition) < deltaX && canSlide && canTapButtons && !tmpDisableTap)
            StartCoroutine_Auto(touchManager());
        // C# % keeps the sign of x. For x = 0 or -20 the remainder is 0, so taps open. For x =
        // -19.5 it is -1.5, abs 1.5, so taps close. For x = -10.1 it is -0.1, which also passes,
        // because any x near an even number counts, not only page positions.
        if(Mathf.Abs(pageHolder.position.x%2) < 0.3f)
            canTapButtons = true;
        else
            canTapButtons = false;
    }
    /// <summary>
    /// Works in two phases per frame. While a finger is down, the holder follows it. Once no finger
    /// is down and deltaSlide holds a direction, a snap toward the neighbouring page, or back to
    /// the edge page, is started and canSlide is cleared. Neither phase runs again until slideTo
    /// finishes.
    /// </summary>
    public virtual void  slideManager (){
        // Only the first touch steers the holder, and extra fingers are ignored.
        if(Input.touchCount > 0 && canSlide)
        {
            
            touchDeltaPosition = Input.GetTouch(0).deltaPosition.x;
            var _newPos = pageHolder.position;
            
            // Distance is delta pixels * 2 * frame time. For example, a 10-pixel move in a
            // 0.016-second frame shifts the holder 10 * 2 * 0.016 = 0.32 units, in the same
            // direction as the finger.
            _newPos.x = pageHolder.position.x+(touchDeltaPosition*2*Time.deltaTime);
            pageHolder.position = _newPos;
            // A zero delta is skipped, so a finger that pauses before lifting still leaves its
            // last drag direction in deltaSlide for the snap.
            if(touchDeltaPosition!=0)
                deltaSlide = touchDeltaPosition;
            
        }
        // if not tap, then give new position
        if(Input.touchCount == 0 && canSlide)
        {            
            // to dir right
            if(deltaSlide < 0)
            {
                if(lvl_buttonManager.currentPage < totalPages)
                {
                    // if it has more level, go to next level
                    canSlide = false;
                    playSfx(slideFx);
                    // slideTo gets the page being left, before the increment, because its dir < 0
                    // target is _currPage*20*-1. Page 1 gives -20, the position of page 2. The int
                    // is passed by value, so the increment after this line does not change the
                    // running coroutine's target.
                    StartCoroutine_Auto(slideTo(-1f,currentPage,pageHolder.position.x));
                    currentPage ++;
                }
                else
                {
                    canSlide = false;
                    // Already on the last page, the target is (totalPages-1)*20*-1 = -20 for 2
                    // pages, which is that page's own position. The holder springs back without
                    // sound, and currentPage is unchanged.
                    StartCoroutine_Auto(slideTo(-1f,totalPages-1,pageHolder.position.x));
                }
            }
            // slide to left
            else if(deltaSlide > 0)
            {
                if(currentPage > 1)
                {
                    canSlide = false;
                    playSfx(slideFx);
                    // Here the decrement comes first, because the dir > 0 target _currPage*-20+20
                    // takes the page being entered. Going from page 2 to page 1 gives 1*-20+20 =
                    // 0.
                    currentPage --;
                    StartCoroutine_Auto(slideTo(1,currentPage,pageHolder.position.x));
                }
                else
                {
                    canSlide = false;
                    // On page 1 the target 1*-20+20 = 0 returns the holder to its start without
                    // changing the page or playing a sound.
                    StartCoroutine_Auto(slideTo(1,1,pageHolder.position.x));
                }
            }
                
        }
    }
    /// <summary>
    /// Eases the holder x from _myPos, the x at release, to the page target over about 0.625
    /// seconds, since t rises by 1.6 per second. The loop also stops as soon as canSlide is true
    /// again. This coroutine sets it true only on a frame where the x read back equals the target.
    /// </summary>
    public virtual IEnumerator  slideTo ( float _dir ,   int _currPage ,   float _myPos  ){
        float t = 0;
        while(t <= 1.0f && !canSlide)
        {
            // t is raised before it is used. The first step runs in the same frame that started
            // the coroutine, and the last step passes 1 or more to SmoothStep.
            t += Time.deltaTime * 1.6f;
            
            if(_dir<0)
            {
                Vector3 newPosition = pageHolder.position;
                
                // The dir < 0 target is -20 * _currPage. For example, after a drag on page 1
                // leaves the holder at -6, it eases from -6 to -20.
                newPosition.x = Mathf.SmoothStep(_myPos, _currPage*20*_dir, t);
                pageHolder.position = newPosition;
                
                // The == comparison matches when Mathf.SmoothStep returns the end value itself, as
                // it does once t is at or above 1, because it clamps t.
                if(pageHolder.position.x == _currPage*20*_dir)
                {
                    // Zeroing both drag values stops slideManager from starting another snap on
                    // the next frame. It also lets the tap check in Update pass again.
                    touchDeltaPosition = 0;
                    deltaSlide = 0;
                    canSlide= true;
                }
            }
            else
            {
                Vector3 newPosition = pageHolder.position;
                
                // The dir > 0 target is -(_currPage-1)*20. For example, with _currPage 1 and a
                // release at x = -14, the holder eases from -14 to 0.
                newPosition.x = Mathf.SmoothStep(_myPos, _currPage*-20+20, t);
                pageHolder.position = newPosition;
                
                if(pageHolder.position.x == _currPage*-20+20)
                {
                    touchDeltaPosition = 0;
                    deltaSlide = 0;
                    canSlide= true;
                }
                
            }
            // Yields once per step, so the holder moves one step per rendered frame.
            yield return null;
        }
    }
    /// <summary>
    /// Acts only on the frame the left mouse button is released. Unity by default also reports a
    /// touch as mouse button 0, so the end of a tap counts too. A ray is cast from the main camera
    /// through the pointer, and the hit object's name picks the scene to load.
    /// </summary>
    public virtual IEnumerator  touchManager (){        
        if (Input.GetMouseButtonUp(0)) {         
             
            var hitInfo = new RaycastHit();         
             
            // Camera.main is the camera tagged MainCamera, and Physics.Raycast only hits objects
            // with 3D colliders, so each button needs one.
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);         
            if (Physics.Raycast(ray, out hitInfo)) {            
                var objectHitName= hitInfo.transform.gameObject.name;                
                // Logs every hit name, including names that match no case below.
                print(objectHitName);
                // Each name maps to exactly one scene. A name with no case does nothing after the
                // log line, and the coroutine simply ends.
                switch(objectHitName){
                    // The six episode buttons _IntroVid_ep1 to _IntroVid_ep6 open the scenes
                    // introVid_ep1 to introVid_ep6, with the leading underscore dropped and the
                    // letter case changed.
                    case "_IntroVid_ep1":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        // The 0.4-second pause gives the click sound and the enlarged button a
                        // moment on screen before the scene changes. LoadLevel by name only finds
                        // scenes added to the build settings.
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("introVid_ep1");
                        break;                    
                    case "_IntroVid_ep2":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("introVid_ep2");
                        break;                    
                    case "_IntroVid_ep3":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("introVid_ep3");
                        break;                    
                    case "_IntroVid_ep4":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("introVid_ep4");
                        break;                    
                    case "_IntroVid_ep5":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("introVid_ep5");
                        break;                    
                    case "_IntroVid_ep6":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("introVid_ep6");
                        break;  
                    // Level buttons __button_01 to __button_60 each open the level_ scene with the
                    // same two-digit number. The object names must keep the leading zero to match
                    // these strings.
                    case "__button_01":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_01");
                        break;                    
                    case "__button_02":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_02");
                        break;                    
                    case "__button_03":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_03");
                        break;                    
                    case "__button_04":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_04");
                        break;                    
                    case "__button_05":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_05");
                        break;                    
                    case "__button_06":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_06");
                        break;                    
                    case "__button_07":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_07");
                        break;                    
                    case "__button_08":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_08");
                        break;                    
                    case "__button_09":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_09");
                        break;                    
                    // Same pattern as every other level case: sound, enlarge, wait, then load.
                    // Only the name pair differs.
                    case "__button_10":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_10");
                        break;                    
                    case "__button_11":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_11");
                        break;                    
                    case "__button_12":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_12");
                        break;                    
                    case "__button_13":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_13");
                        break;                    
                    case "__button_14":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_14");
                        break;                    
                    case "__button_15":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_15");
                        break;                    
                    case "__button_16":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_16");
                        break;                    
                    case "__button_17":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_17");
                        break;                    
                    case "__button_18":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_18");
                        break;                    
                    case "__button_19":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_19");
                        break;                    
                    case "__button_20":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_20");
                        break;                    
                    case "__button_21":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_21");
                        break;                    
                    case "__button_22":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_22");
                        break;                    
                    case "__button_23":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_23");
                        break;                    
                    case "__button_24":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_24");
                        break;                    
                    case "__button_25":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_25");
                        break;                    
                    case "__button_26":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_26");
                        break;                    
                    case "__button_27":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_27");
                        break;                    
                    case "__button_28":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_28");
                        break;                    
                    case "__button_29":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_29");
                        break;                    
                    case "__button_30":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_30");
                        break;                    
                    case "__button_31":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_31");
                        break;                    
                    case "__button_32":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_32");
                        break;                    
                    case "__button_33":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_33");
                        break;                    
                    case "__button_34":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_34");
                        break;                    
                    case "__button_35":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_35");
                        break;                    
                    case "__button_36":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_36");
                        break;                    
                    case "__button_37":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_37");
                        break;                    
                    case "__button_38":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_38");
                        break;                    
                    case "__button_39":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_39");
                        break;                    
                    case "__button_40":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_40");
                        break;                    
                    case "__button_41":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_41");
                        break;                    
                    case "__button_42":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_42");
                        break;                    
                    case "__button_43":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_43");
                        break;                    
                    case "__button_44":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_44");
                        break;                    
                    case "__button_45":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_45");
                        break;                    
                    case "__button_46":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_46");
                        break;                    
                    case "__button_47":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_47");
                        break;                    
                    case "__button_48":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_48");
                        break;                    
                    case "__button_49":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_49");
                        break;                    
                    case "__button_50":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_50");
                        break;  
                    // Buttons from 51 on follow the same shape. With totalPages at 2, only the
                    // buttons placed on the two reachable pages can be hit.
                    case "__button_51":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_51");
                        break;                    
                    case "__button_52":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_52");
                        break;                    
                    case "__button_53":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_53");
                        break;                    
                    case "__button_54":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_54");
                        break;                    
                    case "__button_55":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_55");
                        break;                    
                    case "__button_56":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_56");
                        break;                    
                    case "__button_57":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_57");
                        break;                    
                    case "__button_58":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_58");
                        break;                    
                    case "__button_59":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        Application.LoadLevel("level_59");
                        break;                    
                    case "__button_60":
                        playSfx(clickOpen);
                        makeButtonBigger(hitInfo.transform.gameObject);
                        yield return new WaitForSeconds(0.4f); 
                        // Last case in the table. A new level needs both a case of this shape and
                        // a scene whose name matches the string passed here.
                        Application.LoadLevel("level_60");
                        break;
                        
                }
            }
        }
    }
    /// <summary>
    /// Grows the hit button by 0.4 on x and z, leaving y. For example, scale (1, 1, 1) becomes
    /// (1.4, 1, 1.4). Each call adds again, so the growth is not capped.
    /// </summary>
    public virtual void  makeButtonBigger ( GameObject _objectHit  )      {
        var newScale = _objectHit.transform.localScale;
        
        newScale.x = _objectHit.transform.localScale.x+0.4f;
        _objectHit.transform.localScale = newScale;
        
        // Reads the scale back after the first write, so the z step builds on the vector that
        // already holds the new x.
        newScale = _objectHit.transform.localScale;
        
        newScale.z = _objectHit.transform.localScale.z+0.4f;
        _objectHit.transform.localScale = newScale;
    }
    public virtual void  checkAndLoad ( string tappedName  ){
    }
    /// <summary>
    /// Assigns the clip to this object's AudioSource, then calls Play only when the source reports
    /// that nothing is playing.
    /// </summary>
    public virtual void  playSfx ( AudioClip _sfx  ){
        audio.clip = _sfx;
        if(!audio.isPlaying)
            audio.Play();
    }
}
