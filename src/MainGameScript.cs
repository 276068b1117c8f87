/*
 * Runs a camera-overlay ghost hunt, one frame at a time. Start shows the device camera on a plane
 * and clears every flag. Update then rolls random numbers to raise at most one apparition, moves
 * it, and retires it on a timer, a touch or its arrival. Next it turns the figure's distance from
 * the scene camera into a detector level from 0 to 6. That level is kept across frames in
 * detectorLevel and chooses how many of 25 meter bars light and which sounds play, while
 * barStrength wanders randomly inside a window set by the level. ghostUp acts as the shared lock,
 * and a separate branch stops the camera and loads the ad scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public partial class MainGameScript : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
        // Opens the default webcam and makes it the main texture of plane's material, so the live
        // feed fills that surface behind the figures.
        mCamera = new WebCamTexture();
        mCamera.Play();
        plane.GetComponent<Renderer>().material.mainTexture = mCamera;
        mCamera.Play();
        // Every event flag starts false and the meter starts at level 0, so no figure is placed
        // and the meter shows its idle bars until Update rolls an event.
        beingTouched = false;
        barStrength = 0;
        detectorLevel = 0;
        headTimer = 0;
        shadowTimer = 0;
        camFlipTimer = 0;
        // Zeroing lastAdTimer here restarts the 155-second count after which Update forces the ad
        // roll.
        lastAdTimer = 0;
        ghostUp = false;
        headsUp = false;
        headsReady = false;
        shadowUp = false;
        shadowReady = false;
        cloakUp = false;
        cloakReady = false;
        skullUp = false;
        skullReady = false;
        ratsUp = false;
        ratsReady = false;
        orbUp = false;
        orbReady = false;
        camFlipUp = false;
        camFlipReady = false;
        showAds = false;
    }

    // Update is called once per frame
    void Update ()
	{
        // Cleared every frame and set only while at least one finger is on the screen; it feeds
        // banishTouch further down.
        beingTouched = false;
        if (Input.touchCount > 0)
        {
            beingTouched = true;
        }

        // Integer Random.Range excludes the maximum, so chance is 0–1999, chance2 is 0–999,
        // ghostChance is 0–3 and soundChance is 0–1. A given event needs ghostChance == 2 (1 in 4)
        // and one chance2 value (1 in 1000), so it has a 1 in 4000 chance each frame. At 60 frames
        // a second that is about once every 67 seconds. Any of the seven figures appears about
        // every 9.5 seconds on average while none is up.
        int chance = Random.Range(0, 2000);
        int chance2 = Random.Range(0, 1000);
        // Once more than 155 seconds have passed, chance2 is pinned to 800. The ad branch is then
        // taken on the next frame where ghostChance is 2 and no figure is up.
        if(lastAdTimer > 155) {
            chance2 = 800;
        }
        int ghostChance = Random.Range(0, 4);
        int soundChance = Random.Range(0, 2);
        // Only one of the values below can equal chance2, so at most one event starts per frame.
        // The !ghostUp test keeps any new figure from being rolled while one is showing.
        if (ghostChance == 2 && !ghostUp)
        {
            if(chance2 == 100) {
                // Each event sets ghostUp together with its own Up flag. The matching Ready flag
                // is set later, by that figure's spawn block, which places it only once per
                // appearance.
                ghostUp = true;
                headsUp = true;
            }

            if(chance2 == 200) {
                ghostUp = true;
                shadowUp = true;
            }

            if(chance2 == 300) {
                // With soundChance at 0 or 1, icuSound announces the cloak on half of its
                // appearances.
                if(soundChance == 1) {
                    icuSound.Play();
                }
                ghostUp = true;
                cloakUp = true;
            }

            if(chance2 == 400) {
                ghostUp = true;
                skullUp = true;
            }

            if(chance2 == 500) {
                ghostUp = true;
                ratsUp = true;
            }

            if(chance2 == 600) {
                ghostUp = true;
                orbUp = true;
            }

            if(chance2 == 700) {
                ghostUp = true;
                camFlipUp = true;
            }

            if(chance2 == 800) {
                // The feed stops before the scene change. showAds does not set ghostUp, so the
                // figure blocks below keep running until the load happens.
                mCamera.Stop();
                showAds = true;
            }
        }

        // This ambient cue has a 1 in 2000 roll per frame while no figure is up, and it never
        // restarts a clip that is still playing.
        if (!ghostUp && chance == 100 && !icuSound.isPlaying)
        {
            icuSound.Play();
        }

        // Every timer grows by the frame's seconds even when its figure is absent. Each spawn
        // block zeroes its own timer, so the later tests against 15, 5, 25 and 10 measure seconds
        // since that figure appeared.
        headTimer += Time.deltaTime;
        shadowTimer += Time.deltaTime;
        cloakTimer += Time.deltaTime;
        skullTimer += Time.deltaTime;
        orbTimer += Time.deltaTime;
        camFlipTimer += Time.deltaTime;
        showAdsTimer += Time.deltaTime;
        lastAdTimer += Time.deltaTime;

        // Neither Start nor Update resets showAdsTimer, so after the first second of running the
        // scene switches on the same frame showAds turns true.
        if(showAds && showAdsTimer > 1) {
            SceneManager.LoadScene("AdScene");
        }

        // This spawn block runs once per head appearance, because it ends by setting headsReady.
        if(headsUp && ghostUp && !headsReady) {
            Vector3 eulers = MySceneCamera.transform.eulerAngles;
            // eulerAngles.x is reported from 0 to 360, so a camera tilted slightly upward (for
            // example 350) also passes this test. Only pitches from 0 to 35 take the else branch.
            if (eulers.x > 35) {

                // The head is placed at BackPlane's pose and pulled toward the camera by 500 units
                // per second of frame time, about 8.3 units in a 60 fps frame. MoveTowards never
                // passes its target. The head is then yawed 90° from that pose.
                Head.transform.position = BackPlane.transform.position;
                Head.transform.rotation = BackPlane.transform.rotation;
                Head.transform.position = Vector3.MoveTowards(Head.transform.position, MySceneCamera.transform.position, 500.0f * Time.deltaTime);
                Head.transform.eulerAngles = new Vector3(Head.transform.eulerAngles.x, Head.transform.eulerAngles.y + 90.0f, Head.transform.eulerAngles.z);
                // Zeroing headTimer here means the chase block below also runs on this same spawn
                // frame.
                headTimer = 0;
                headsReady = true;
            }

            else {
                // The placement is the same as the branch above, except that it starts from
                // DefaultPos instead of BackPlane.
                Head.transform.position = DefaultPos.transform.position;
                Head.transform.rotation = DefaultPos.transform.rotation;
                Head.transform.position = Vector3.MoveTowards(Head.transform.position, MySceneCamera.transform.position, 500.0f * Time.deltaTime);
                Head.transform.eulerAngles = new Vector3(Head.transform.eulerAngles.x, Head.transform.eulerAngles.y + 90.0f, Head.transform.eulerAngles.z);
                headTimer = 0;
                headsReady = true;
            }      
        } 

        // Chase phase for 15 seconds. A new speed of 20–59 units per second is drawn every frame,
        // so the approach is uneven. For example, a roll of 40 moves the head about 0.67 units in
        // a 60 fps frame.
        if(headTimer < 15 && headsUp && headsReady) {

            int speed = Random.Range(20, 60);
            // LookAt points the local +Z axis at the camera, and the added 180° of yaw turns the
            // head so its local −Z faces the camera instead.
            Head.transform.LookAt(MySceneCamera.transform.position);
            Head.transform.eulerAngles = new Vector3(Head.transform.eulerAngles.x, Head.transform.eulerAngles.y + 180.0f, Head.transform.eulerAngles.z);
            
            
            Head.transform.position = Vector3.MoveTowards(Head.transform.position, MySceneCamera.transform.position, speed * Time.deltaTime);
        }

        // && binds tighter than ||, so the touch clause stands on its own. A touch while
        // detectorLevel is 5 or 6 clears the head, shadow or cloak, whichever figure is up. It is
        // read once here, because each block resets detectorLevel. Skull, rats, orbs and the flip
        // are not dismissed by touch, and a touch leaves them and the meter as they are.
        bool banishTouch = beingTouched && detectorLevel > 4;
        // A timed exit needs more than 15 seconds. Dismissal parks the head at OffScenePosition,
        // drops all three flags so a new spawn can be rolled, and zeroes the meter before the
        // distance code below runs.
        if(headTimer > 15 && headsUp && headsReady || banishTouch && headsUp) {
            headsUp = false;
            headsReady = false;
            ghostUp = false;
            Head.transform.position = OffScenePosition.transform.position;
            detectorLevel = 0;
        }

        // The shadow's spawn block also runs once per appearance, guarded by shadowReady.
        if(shadowUp && ghostUp && !shadowReady) {

            // Unlike the head, this speed is not scaled by Time.deltaTime, so the figure jumps
            // 50–399 units straight toward the camera in one step. For example, a roll of 300 from
            // 500 units away leaves it 200 away, which the detector reads as level 5.
            int shadowSpeed = Random.Range(50, 400);

            Vector3 eulers = MySceneCamera.transform.eulerAngles;

            if (eulers.x > 35) {

                ShadowMan.transform.position = BackPlane.transform.position;
                ShadowMan.transform.rotation = BackPlane.transform.rotation;
                ShadowMan.transform.position = Vector3.MoveTowards(ShadowMan.transform.position, MySceneCamera.transform.position, shadowSpeed);
                ShadowMan.transform.eulerAngles = new Vector3(ShadowMan.transform.eulerAngles.x, ShadowMan.transform.eulerAngles.y + 90.0f, ShadowMan.transform.eulerAngles.z);
                shadowTimer = 0;
                shadowReady = true;
            }

            else {

                // This branch starts from DefaultPos and applies no extra 90° yaw; the chase block
                // re-aims the figure on this same frame.
                ShadowMan.transform.position = DefaultPos.transform.position;
                ShadowMan.transform.rotation = DefaultPos.transform.rotation;
                ShadowMan.transform.position = Vector3.MoveTowards(ShadowMan.transform.position, MySceneCamera.transform.position, shadowSpeed);
                shadowTimer = 0;
                shadowReady = true;
            }

            
        } 

        // After its jump the shadow creeps at only 1 unit per second for 15 seconds, so nearly all
        // of its approach comes from the spawn step.
        if(shadowTimer < 15 && shadowUp && shadowReady) {

            int shadowSpeed = 1;
            ShadowMan.transform.LookAt(MySceneCamera.transform.position);
            ShadowMan.transform.eulerAngles = new Vector3(ShadowMan.transform.eulerAngles.x, ShadowMan.transform.eulerAngles.y + 180.0f, ShadowMan.transform.eulerAngles.z);
            
            ShadowMan.transform.position = Vector3.MoveTowards(ShadowMan.transform.position, MySceneCamera.transform.position, shadowSpeed * Time.deltaTime);
        }

        // The shadow is dismissed like the head, either after 15 seconds or by a touch while the
        // meter reads 5 or 6.
        if(shadowTimer > 15 && shadowUp && shadowReady || banishTouch && shadowUp) {

            shadowUp = false;
            shadowReady = false;
            ghostUp = false;
            ShadowMan.transform.position = OffScenePosition.transform.position;
            detectorLevel = 0;
        }

        // The cloak follows the head's pattern exactly: the same pitch test, the same
        // 500-units-per-second pull and the same 90° yaw.
        if(cloakUp && ghostUp && !cloakReady) {

            Vector3 eulers = MySceneCamera.transform.eulerAngles;
            if (eulers.x > 35) {

                Cloak.transform.position = BackPlane.transform.position;
                Cloak.transform.rotation = BackPlane.transform.rotation;
                Cloak.transform.position = Vector3.MoveTowards(Cloak.transform.position, MySceneCamera.transform.position, 500.0f * Time.deltaTime);
                Cloak.transform.eulerAngles = new Vector3(Cloak.transform.eulerAngles.x, Cloak.transform.eulerAngles.y + 90.0f, Cloak.transform.eulerAngles.z);
                cloakTimer = 0;
                cloakReady = true;
            }

            else {
                Cloak.transform.position = DefaultPos.transform.position;
                Cloak.transform.rotation = DefaultPos.transform.rotation;
                Cloak.transform.position = Vector3.MoveTowards(Cloak.transform.position, MySceneCamera.transform.position, 500.0f * Time.deltaTime);
                Cloak.transform.eulerAngles = new Vector3(Cloak.transform.eulerAngles.x, Cloak.transform.eulerAngles.y + 90.0f, Cloak.transform.eulerAngles.z);
                cloakTimer = 0;
                cloakReady = true;
            }   
        } 

        // The cloak chases at 20–59 units per second, redrawn every frame, for 15 seconds.
        if(cloakTimer < 15 && cloakUp && cloakReady) {

            int speed = Random.Range(20, 60);
            Cloak.transform.LookAt(MySceneCamera.transform.position);
            Cloak.transform.eulerAngles = new Vector3(Cloak.transform.eulerAngles.x, Cloak.transform.eulerAngles.y + 180.0f, Cloak.transform.eulerAngles.z);
            
            
            Cloak.transform.position = Vector3.MoveTowards(Cloak.transform.position, MySceneCamera.transform.position, speed * Time.deltaTime);
        }

        // The cloak is dismissed after 15 seconds or by a touch while the meter reads 5 or 6, and
        // it is parked at OffScenePosition.
        if(cloakTimer > 15 && cloakUp && cloakReady || banishTouch && cloakUp) {
            cloakUp = false;
            cloakReady = false;
            ghostUp = false;
            Cloak.transform.position = OffScenePosition.transform.position;
            detectorLevel = 0;
        }

        // The skull always starts from BackPlane, whatever the camera pitch. Like the shadow, it
        // jumps 80–599 unscaled units toward the camera in one step.
        if(skullUp && ghostUp && !skullReady) {

            int speed = Random.Range(80, 600);

            Skull.transform.position = BackPlane.transform.position;
            Skull.transform.rotation = BackPlane.transform.rotation;
            Skull.transform.position = Vector3.MoveTowards(Skull.transform.position, MySceneCamera.transform.position, speed);
            Skull.transform.eulerAngles = new Vector3(Skull.transform.eulerAngles.x, Skull.transform.eulerAngles.y + 90.0f, Skull.transform.eulerAngles.z);
            skullTimer = 0;
            skullReady = true;
        } 

        // This phase lasts five seconds. Subtracting 180° of yaw gives the same heading as adding
        // it.
        if(skullTimer < 5 && skullUp && skullReady) {

            int speed = 1;
            Skull.transform.LookAt(MySceneCamera.transform.position);
            Skull.transform.eulerAngles = new Vector3(Skull.transform.eulerAngles.x, Skull.transform.eulerAngles.y - 180.0f, Skull.transform.eulerAngles.z);
            
            Skull.transform.position = Vector3.MoveTowards(Skull.transform.position, MySceneCamera.transform.position, speed * Time.deltaTime);
        }

        // Only the 5-second timer ends the skull; banishTouch is not checked here.
        if(skullTimer > 5 && skullUp && skullReady) {

            skullUp = false;
            skullReady = false;
            ghostUp = false;
            Skull.transform.position = OffScenePosition.transform.position;
            detectorLevel = 0;
        }

        // The rats have no spawn timer. They are simply reset to StartRats, and their run ends
        // when they reach EndRats.
        if(ratsUp && ghostUp && !ratsReady) {
            
            Rats.transform.position = StartRats.transform.position;
            ratsReady = true;
        } 

        if(ratsUp && ratsReady) {

            // Speed is redrawn each frame between 175 and 249 units per second. For example, over
            // a 600-unit path at about 212 units per second the run takes close to 2.8 seconds.
            int speed = Random.Range(175, 250);
            Rats.transform.position = Vector3.MoveTowards(Rats.transform.position, EndRats.transform.position, speed * Time.deltaTime);
        }

        // Once within reach, MoveTowards lands exactly on its target, so this comparison is met.
        // The rats are then returned to StartRats rather than to OffScenePosition.
        if(ratsUp && ratsReady && Rats.transform.position == EndRats.transform.position) {
            
            ratsUp = false;
            ratsReady = false;
            ghostUp = false;
            Rats.transform.position = StartRats.transform.position;
            detectorLevel = 0;
        }

        // The orbs get no distance block below, so the level 3 set here holds for their whole
        // stay. Because banishTouch needs a level above 4, a touch cannot end them.
        if(orbUp && ghostUp && !orbReady) {

            Orbs.transform.position = CenterPoint.transform.position;
            orbReady = true;
            detectorLevel = 3;
            orbTimer = 0;
        } 

        // The orbs stay for 25 seconds and then go to OffScenePosition with the meter zeroed.
        if(orbTimer > 25 && orbUp && orbReady) {

            orbUp = false;
            orbReady = false;
            ghostUp = false;
            Orbs.transform.position = OffScenePosition.transform.position;
            detectorLevel = 0;
        }

        // Setting the texture scale of _MainTex to (-1, 1) mirrors BackPlane's texture left to
        // right, and the exit block restores (1, 1).
        if(camFlipUp && ghostUp && !camFlipReady) {
            camFlipReady = true;
            camFlipTimer = 0;
            detectorLevel = 2;
            BackPlane.GetComponent<Renderer>().material.SetTextureScale("_MainTex", new Vector2(-1, 1));
        } 

        // The flip lasts 10 seconds.
        if(camFlipTimer > 10 && camFlipUp && camFlipReady) {

            camFlipUp = false;
            camFlipReady = false;
            ghostUp = false;
            detectorLevel = 0;
            BackPlane.GetComponent<Renderer>().material.SetTextureScale("_MainTex", new Vector2(1, 1));
        }

        // Level 2 is written again every frame the flip is up, just before the meter code reads
        // it.
        if(camFlipUp && ghostUp) {
            detectorLevel = 2;
        }

        //DETECTOR MATH!!

        if(headsUp && ghostUp )  {
            // This is the straight-line distance between the head and the scene camera, the same
            // value Vector3.Distance would give.
            double distance = Mathf.Sqrt(((Head.transform.position.x - MySceneCamera.transform.position.x) * (Head.transform.position.x - MySceneCamera.transform.position.x)) 
            +((Head.transform.position.y - MySceneCamera.transform.position.y) * (Head.transform.position.y - MySceneCamera.transform.position.y))
            +((Head.transform.position.z - MySceneCamera.transform.position.z) * (Head.transform.position.z - MySceneCamera.transform.position.z)));

            // The tests run in order and the last true one wins. At 350 units, levels 5, then 4,
            // then 3 are written, and 3 stays. The bands are: under 100 gives 6, up to 200 gives
            // 5, up to 300 gives 4, up to 400 gives 3, up to 500 gives 2, up to 600 gives 1, and
            // beyond that 0. At exactly 100, neither of the first two tests matches and the
            // previous level stays.
            if(distance < 100) {
                detectorLevel = 6;
            }

            if(distance > 100) {
                detectorLevel = 5;
            }

            if(distance > 200) {
                detectorLevel = 4;
            }

            if(distance > 300) {
                detectorLevel = 3;
            }

            if(distance > 400) {
                detectorLevel = 2;
            }

            if(distance > 500) {
                detectorLevel = 1;
            }

            if(distance > 600) {
                detectorLevel = 0;
            }
        }

        // The shadow uses the same distance bands as the head, so its spawn jump alone can move
        // the meter several levels at once.
        if(shadowUp && ghostUp)  {
            double distance = Mathf.Sqrt(((ShadowMan.transform.position.x - MySceneCamera.transform.position.x) 
            * (ShadowMan.transform.position.x - MySceneCamera.transform.position.x)) 
            +((ShadowMan.transform.position.y - MySceneCamera.transform.position.y) 
            * (ShadowMan.transform.position.y - MySceneCamera.transform.position.y))
            +((ShadowMan.transform.position.z - MySceneCamera.transform.position.z) 
            * (ShadowMan.transform.position.z - MySceneCamera.transform.position.z)));

            if(distance < 100) {
                detectorLevel = 6;
            }

            if(distance > 100) {
                detectorLevel = 5;
            }

            if(distance > 200) {
                detectorLevel = 4;
            }

            if(distance > 300) {
                detectorLevel = 3;
            }

            if(distance > 400) {
                detectorLevel = 2;
            }

            if(distance > 500) {
                detectorLevel = 1;
            }

            if(distance > 600) {
                detectorLevel = 0;
            }
        }

        // The cloak uses the same distance bands as the head.
        if(cloakUp && ghostUp)  {
            double distance = Mathf.Sqrt(((Cloak.transform.position.x - MySceneCamera.transform.position.x) 
            * (Cloak.transform.position.x - MySceneCamera.transform.position.x)) 
            +((Cloak.transform.position.y - MySceneCamera.transform.position.y) 
            * (Cloak.transform.position.y - MySceneCamera.transform.position.y))
            +((Cloak.transform.position.z - MySceneCamera.transform.position.z) 
            * (Cloak.transform.position.z - MySceneCamera.transform.position.z)));

            if(distance < 100) {
                detectorLevel = 6;
            }

            if(distance > 100) {
                detectorLevel = 5;
            }

            if(distance > 200) {
                detectorLevel = 4;
            }

            if(distance > 300) {
                detectorLevel = 3;
            }

            if(distance > 400) {
                detectorLevel = 2;
            }

            if(distance > 500) {
                detectorLevel = 1;
            }

            if(distance > 600) {
                detectorLevel = 0;
            }
        }

        // The skull uses the same distance bands. Because it creeps at 1 unit per second, its
        // level barely changes during its five seconds.
        if(skullUp && ghostUp)  {
            double distance = Mathf.Sqrt(((Skull.transform.position.x - MySceneCamera.transform.position.x) 
            * (Skull.transform.position.x - MySceneCamera.transform.position.x)) 
            +((Skull.transform.position.y - MySceneCamera.transform.position.y) 
            * (Skull.transform.position.y - MySceneCamera.transform.position.y))
            +((Skull.transform.position.z - MySceneCamera.transform.position.z) 
            * (Skull.transform.position.z - MySceneCamera.transform.position.z)));

            if(distance < 100) {
                detectorLevel = 6;
            }

            if(distance > 100) {
                detectorLevel = 5;
            }

            if(distance > 200) {
                detectorLevel = 4;
            }

            if(distance > 300) {
                detectorLevel = 3;
            }

            if(distance > 400) {
                detectorLevel = 2;
            }

            if(distance > 500) {
                detectorLevel = 1;
            }

            if(distance > 600) {
                detectorLevel = 0;
            }
        }

        // The rats use the same bands, so the meter rises and falls as their path from StartRats
        // to EndRats passes nearer to the camera or farther from it.
        if(ratsUp && ghostUp)  {
            double distance = Mathf.Sqrt(((Rats.transform.position.x - MySceneCamera.transform.position.x) 
            * (Rats.transform.position.x - MySceneCamera.transform.position.x)) 
            +((Rats.transform.position.y - MySceneCamera.transform.position.y) 
            * (Rats.transform.position.y - MySceneCamera.transform.position.y))
            +((Rats.transform.position.z - MySceneCamera.transform.position.z) 
            * (Rats.transform.position.z - MySceneCamera.transform.position.z)));

            if(distance < 100) {
                detectorLevel = 6;
            }

            if(distance > 100) {
                detectorLevel = 5;
            }

            if(distance > 200) {
                detectorLevel = 4;
            }

            if(distance > 300) {
                detectorLevel = 3;
            }

            if(distance > 400) {
                detectorLevel = 2;
            }

            if(distance > 500) {
                detectorLevel = 1;
            }

            if(distance > 600) {
                detectorLevel = 0;
            }
        }

        // signalChance above 500 covers 499 of the 1000 values, so barStrength steps up with
        // probability 0.499 and down with 0.501 each frame. The level block below then clamps it
        // into that level's own window.
        int signalChance = Random.Range(0, 1000);

        // clickSoundTimer is shared by levels 1, 2, 3 and 5, and each compares it with its own
        // interval.
        clickSoundTimer += Time.deltaTime;

        if (signalChance > 500)
        {
            barStrength += 1;
        }

        else
        {
            barStrength -= 1;
        }

        // All 25 bars are cleared every frame before the active level relights its share, so bars
        // from an earlier, higher level never linger.
        Bar1.GetComponent<Image>().sprite = ClearSprite;
        Bar2.GetComponent<Image>().sprite = ClearSprite;
        Bar3.GetComponent<Image>().sprite = ClearSprite;
        Bar4.GetComponent<Image>().sprite = ClearSprite;
        Bar5.GetComponent<Image>().sprite = ClearSprite;
        Bar6.GetComponent<Image>().sprite = ClearSprite;
        Bar7.GetComponent<Image>().sprite = ClearSprite;
        Bar8.GetComponent<Image>().sprite = ClearSprite;
        Bar9.GetComponent<Image>().sprite = ClearSprite;
        Bar10.GetComponent<Image>().sprite = ClearSprite;
        Bar11.GetComponent<Image>().sprite = ClearSprite;
        Bar12.GetComponent<Image>().sprite = ClearSprite;
        Bar13.GetComponent<Image>().sprite = ClearSprite;
        Bar14.GetComponent<Image>().sprite = ClearSprite;
        Bar15.GetComponent<Image>().sprite = ClearSprite;
        Bar16.GetComponent<Image>().sprite = ClearSprite;
        Bar17.GetComponent<Image>().sprite = ClearSprite;
        Bar18.GetComponent<Image>().sprite = ClearSprite;
        Bar19.GetComponent<Image>().sprite = ClearSprite;
        Bar20.GetComponent<Image>().sprite = ClearSprite;
        Bar21.GetComponent<Image>().sprite = ClearSprite;
        Bar22.GetComponent<Image>().sprite = ClearSprite;
        Bar23.GetComponent<Image>().sprite = ClearSprite;
        Bar24.GetComponent<Image>().sprite = ClearSprite;
        Bar25.GetComponent<Image>().sprite = ClearSprite;

        // Level 0 uses a window of 0–4. Values above 4 fall to 2 and values below 0 rise to 0. The
        // lit count is barStrength + 1 with a floor of 2; for example, 3 lights Bar1 to Bar4. No
        // sound plays.
        if (detectorLevel == 0)   {
            if(barStrength > 4) {
                barStrength = 2;
            }

            if(barStrength < 0) {
                barStrength = 0;
            }

            if(barStrength == 0 || barStrength == 1) {
                Bar1.GetComponent<Image>().sprite = GreenSprite;
                Bar2.GetComponent<Image>().sprite = GreenSprite;
            }

            if(barStrength == 2) {
                Bar1.GetComponent<Image>().sprite = GreenSprite;
                Bar2.GetComponent<Image>().sprite = GreenSprite;
                Bar3.GetComponent<Image>().sprite = GreenSprite;
            }

            if(barStrength == 3) {
                Bar1.GetComponent<Image>().sprite = GreenSprite;
                Bar2.GetComponent<Image>().sprite = GreenSprite;
                Bar3.GetComponent<Image>().sprite = GreenSprite;
                Bar4.GetComponent<Image>().sprite = GreenSprite;
            }

            if(barStrength == 4) {
                Bar1.GetComponent<Image>().sprite = GreenSprite;
                Bar2.GetComponent<Image>().sprite = GreenSprite;
                Bar3.GetComponent<Image>().sprite = GreenSprite;
                Bar4.GetComponent<Image>().sprite = GreenSprite;
                Bar5.GetComponent<Image>().sprite = GreenSprite;
            }
        }

        // Level 1 plays the low click at most every 0.25 seconds. Five green bars are fixed, and
        // barStrength is held between 5 and 9, with anything over 9 falling back to 5. The lit
        // count equals barStrength.
        if (detectorLevel == 1)   {
            if(clickSoundTimer>0.25) {
                clickSoundTimer = 0;
                lowClickSound.Play();
            }
            Bar1.GetComponent<Image>().sprite = GreenSprite;
            Bar2.GetComponent<Image>().sprite = GreenSprite;
            Bar3.GetComponent<Image>().sprite = GreenSprite;
            Bar4.GetComponent<Image>().sprite = GreenSprite;
            Bar5.GetComponent<Image>().sprite = GreenSprite;
            if(barStrength > 9) {
                barStrength = 5;
            }

            if(barStrength < 5) {
                barStrength = 5;
            }

            if(barStrength == 6) {
                Bar6.GetComponent<Image>().sprite = GreenSprite;
            }

            if(barStrength == 7) {
                Bar6.GetComponent<Image>().sprite = GreenSprite;
                Bar7.GetComponent<Image>().sprite = GreenSprite;
            }

            if(barStrength == 8) {
                Bar6.GetComponent<Image>().sprite = GreenSprite;
                Bar7.GetComponent<Image>().sprite = GreenSprite;
                Bar8.GetComponent<Image>().sprite = GreenSprite;
            }

            if(barStrength == 9) {
                Bar6.GetComponent<Image>().sprite = GreenSprite;
                Bar7.GetComponent<Image>().sprite = GreenSprite;
                Bar8.GetComponent<Image>().sprite = GreenSprite;
                Bar9.GetComponent<Image>().sprite = GreenSprite;
            }
            
        }

        // Level 2 clicks at most every 0.15 seconds and keeps eight fixed bars within a window of
        // 9–14. For example, a value of 15 snaps back to 9 and shows nine bars.
        if (detectorLevel == 2)   {
            if(clickSoundTimer>0.15) {
                clickSoundTimer = 0;
                lowClickSound.Play();
            }
            Bar1.GetComponent<Image>().sprite = GreenSprite;
            Bar2.GetComponent<Image>().sprite = GreenSprite;
            Bar3.GetComponent<Image>().sprite = GreenSprite;
            Bar4.GetComponent<Image>().sprite = GreenSprite;
            Bar5.GetComponent<Image>().sprite = GreenSprite;
            Bar6.GetComponent<Image>().sprite = GreenSprite;
            Bar7.GetComponent<Image>().sprite = GreenSprite;
            Bar8.GetComponent<Image>().sprite = GreenSprite;
            if(barStrength > 14) {
                barStrength = 9;
            }

            if(barStrength < 9) {
                barStrength = 9;
            }

            if(barStrength == 9) {
                Bar9.GetComponent<Image>().sprite = GreenSprite;
            }

            if(barStrength == 10) {
                Bar9.GetComponent<Image>().sprite = GreenSprite;
                Bar10.GetComponent<Image>().sprite = GreenSprite;
            }

            if(barStrength == 11) {
                Bar9.GetComponent<Image>().sprite = GreenSprite;
                Bar10.GetComponent<Image>().sprite = GreenSprite;
                Bar11.GetComponent<Image>().sprite = GreenSprite;
            }

            if(barStrength == 12) {
                Bar9.GetComponent<Image>().sprite = GreenSprite;
                Bar10.GetComponent<Image>().sprite = GreenSprite;
                Bar11.GetComponent<Image>().sprite = GreenSprite;
                Bar12.GetComponent<Image>().sprite = GreenSprite;
            }

            if(barStrength == 13) {
                Bar9.GetComponent<Image>().sprite = GreenSprite;
                Bar10.GetComponent<Image>().sprite = GreenSprite;
                Bar11.GetComponent<Image>().sprite = GreenSprite;
                Bar12.GetComponent<Image>().sprite = GreenSprite;
                Bar13.GetComponent<Image>().sprite = GreenSprite;
            }

            if(barStrength == 14) {
                Bar9.GetComponent<Image>().sprite = GreenSprite;
                Bar10.GetComponent<Image>().sprite = GreenSprite;
                Bar11.GetComponent<Image>().sprite = GreenSprite;
                Bar12.GetComponent<Image>().sprite = GreenSprite;
                Bar13.GetComponent<Image>().sprite = GreenSprite;
                Bar14.GetComponent<Image>().sprite = GreenSprite;
            }
        }

        // Level 3 uses the faster click, at most every 0.05 seconds. Twelve green bars are fixed
        // within a window of 12–18, and bars from Bar15 up turn yellow.
        if (detectorLevel == 3)   {
            if(clickSoundTimer>0.05) {
                clickSoundTimer = 0;
                clickSound.Play();
            }
            Bar1.GetComponent<Image>().sprite = GreenSprite;
            Bar2.GetComponent<Image>().sprite = GreenSprite;
            Bar3.GetComponent<Image>().sprite = GreenSprite;
            Bar4.GetComponent<Image>().sprite = GreenSprite;
            Bar5.GetComponent<Image>().sprite = GreenSprite;
            Bar6.GetComponent<Image>().sprite = GreenSprite;
            Bar7.GetComponent<Image>().sprite = GreenSprite;
            Bar8.GetComponent<Image>().sprite = GreenSprite;
            Bar9.GetComponent<Image>().sprite = GreenSprite;
            Bar10.GetComponent<Image>().sprite = GreenSprite;
            Bar11.GetComponent<Image>().sprite = GreenSprite;
            Bar12.GetComponent<Image>().sprite = GreenSprite;
            if(barStrength > 18) {
                barStrength = 12;
            }

            if(barStrength < 12) {
                barStrength = 12;
            }

            if(barStrength == 13) {
                Bar13.GetComponent<Image>().sprite = GreenSprite;
            }

            if(barStrength == 14) {
                Bar13.GetComponent<Image>().sprite = GreenSprite;
                Bar14.GetComponent<Image>().sprite = GreenSprite;
            }

            if(barStrength == 15) {
                Bar13.GetComponent<Image>().sprite = GreenSprite;
                Bar14.GetComponent<Image>().sprite = GreenSprite;
                Bar15.GetComponent<Image>().sprite = YellowSprite;
            }

            if(barStrength == 16) {
                Bar13.GetComponent<Image>().sprite = GreenSprite;
                Bar14.GetComponent<Image>().sprite = GreenSprite;
                Bar15.GetComponent<Image>().sprite = YellowSprite;
                Bar16.GetComponent<Image>().sprite = YellowSprite;
            }

            if(barStrength == 17) {
                Bar13.GetComponent<Image>().sprite = GreenSprite;
                Bar14.GetComponent<Image>().sprite = GreenSprite;
                Bar15.GetComponent<Image>().sprite = YellowSprite;
                Bar16.GetComponent<Image>().sprite = YellowSprite;
                Bar17.GetComponent<Image>().sprite = YellowSprite;
            }

            if(barStrength == 18) {
                Bar13.GetComponent<Image>().sprite = GreenSprite;
                Bar14.GetComponent<Image>().sprite = GreenSprite;
                Bar15.GetComponent<Image>().sprite = YellowSprite;
                Bar16.GetComponent<Image>().sprite = YellowSprite;
                Bar17.GetComponent<Image>().sprite = YellowSprite;
                Bar18.GetComponent<Image>().sprite = YellowSprite;
            }
        }

        // Level 4 calls clickSound.Play() every frame without the timer, restarting the clip each
        // time. Fourteen green bars and a yellow Bar15 are fixed. Values over 21 drop to 16 and
        // values under 15 rise to 15, and Bar20 and Bar21 are red.
        if (detectorLevel == 4)   {
            clickSound.Play();
            Bar1.GetComponent<Image>().sprite = GreenSprite;
            Bar2.GetComponent<Image>().sprite = GreenSprite;
            Bar3.GetComponent<Image>().sprite = GreenSprite;
            Bar4.GetComponent<Image>().sprite = GreenSprite;
            Bar5.GetComponent<Image>().sprite = GreenSprite;
            Bar6.GetComponent<Image>().sprite = GreenSprite;
            Bar7.GetComponent<Image>().sprite = GreenSprite;
            Bar8.GetComponent<Image>().sprite = GreenSprite;
            Bar9.GetComponent<Image>().sprite = GreenSprite;
            Bar10.GetComponent<Image>().sprite = GreenSprite;
            Bar11.GetComponent<Image>().sprite = GreenSprite;
            Bar12.GetComponent<Image>().sprite = GreenSprite;
            Bar13.GetComponent<Image>().sprite = GreenSprite;
            Bar14.GetComponent<Image>().sprite = GreenSprite;
            Bar15.GetComponent<Image>().sprite = YellowSprite;
            if(barStrength > 21) {
                barStrength = 16;
            }

            if(barStrength < 15) {
                barStrength = 15;
            }

            if(barStrength == 16) {
                Bar16.GetComponent<Image>().sprite = YellowSprite;
            }

            if(barStrength == 17) {
                Bar16.GetComponent<Image>().sprite = YellowSprite;
                Bar17.GetComponent<Image>().sprite = YellowSprite;
            }

            if(barStrength == 18) {
                Bar16.GetComponent<Image>().sprite = YellowSprite;
                Bar17.GetComponent<Image>().sprite = YellowSprite;
                Bar18.GetComponent<Image>().sprite = YellowSprite;
            }

            if(barStrength == 19) {
                Bar16.GetComponent<Image>().sprite = YellowSprite;
                Bar17.GetComponent<Image>().sprite = YellowSprite;
                Bar18.GetComponent<Image>().sprite = YellowSprite;
                Bar19.GetComponent<Image>().sprite = YellowSprite;
            }

            if(barStrength == 20) {
                Bar16.GetComponent<Image>().sprite = YellowSprite;
                Bar17.GetComponent<Image>().sprite = YellowSprite;
                Bar18.GetComponent<Image>().sprite = YellowSprite;
                Bar19.GetComponent<Image>().sprite = YellowSprite;
                Bar20.GetComponent<Image>().sprite = RedSprite;
            }

            if(barStrength == 21) {
                Bar16.GetComponent<Image>().sprite = YellowSprite;
                Bar17.GetComponent<Image>().sprite = YellowSprite;
                Bar18.GetComponent<Image>().sprite = YellowSprite;
                Bar19.GetComponent<Image>().sprite = YellowSprite;
                Bar20.GetComponent<Image>().sprite = RedSprite;
                Bar21.GetComponent<Image>().sprite = RedSprite;
            }
        }

        // Level 5 restarts the click every frame and adds the warning sound at most every 0.25
        // seconds. Eighteen bars are fixed within a window of 19–25, and Bar20 onward is red.
        if (detectorLevel == 5)   {
            clickSound.Play();
            if(clickSoundTimer>0.25) {
                clickSoundTimer = 0;
                warningSound.Play();
            }
            Bar1.GetComponent<Image>().sprite = GreenSprite;
            Bar2.GetComponent<Image>().sprite = GreenSprite;
            Bar3.GetComponent<Image>().sprite = GreenSprite;
            Bar4.GetComponent<Image>().sprite = GreenSprite;
            Bar5.GetComponent<Image>().sprite = GreenSprite;
            Bar6.GetComponent<Image>().sprite = GreenSprite;
            Bar7.GetComponent<Image>().sprite = GreenSprite;
            Bar8.GetComponent<Image>().sprite = GreenSprite;
            Bar9.GetComponent<Image>().sprite = GreenSprite;
            Bar10.GetComponent<Image>().sprite = GreenSprite;
            Bar11.GetComponent<Image>().sprite = GreenSprite;
            Bar12.GetComponent<Image>().sprite = GreenSprite;
            Bar13.GetComponent<Image>().sprite = GreenSprite;
            Bar14.GetComponent<Image>().sprite = GreenSprite;
            Bar15.GetComponent<Image>().sprite = YellowSprite;
            Bar16.GetComponent<Image>().sprite = YellowSprite;
            Bar17.GetComponent<Image>().sprite = YellowSprite;
            Bar18.GetComponent<Image>().sprite = YellowSprite;
            if(barStrength > 25) {
                barStrength = 19;
            }

            if(barStrength < 19) {
                barStrength = 19;
            }

            if(barStrength == 19) {
                Bar19.GetComponent<Image>().sprite = YellowSprite;
            }

            if(barStrength == 20) {
                Bar19.GetComponent<Image>().sprite = YellowSprite;
                Bar20.GetComponent<Image>().sprite = RedSprite;
            }

            if(barStrength == 21) {
                Bar19.GetComponent<Image>().sprite = YellowSprite;
                Bar20.GetComponent<Image>().sprite = RedSprite;
                Bar21.GetComponent<Image>().sprite = RedSprite;
            }

            if(barStrength == 22) {
                Bar19.GetComponent<Image>().sprite = YellowSprite;
                Bar20.GetComponent<Image>().sprite = RedSprite;
                Bar21.GetComponent<Image>().sprite = RedSprite;
                Bar22.GetComponent<Image>().sprite = RedSprite;
            }

            if(barStrength == 23) {
                Bar19.GetComponent<Image>().sprite = YellowSprite;
                Bar20.GetComponent<Image>().sprite = RedSprite;
                Bar21.GetComponent<Image>().sprite = RedSprite;
                Bar22.GetComponent<Image>().sprite = RedSprite;
                Bar23.GetComponent<Image>().sprite = RedSprite;
            }

            if(barStrength == 24) {
                Bar19.GetComponent<Image>().sprite = YellowSprite;
                Bar20.GetComponent<Image>().sprite = RedSprite;
                Bar21.GetComponent<Image>().sprite = RedSprite;
                Bar22.GetComponent<Image>().sprite = RedSprite;
                Bar23.GetComponent<Image>().sprite = RedSprite;
                Bar24.GetComponent<Image>().sprite = RedSprite;
            }

            if(barStrength == 25) {
                Bar19.GetComponent<Image>().sprite = YellowSprite;
                Bar20.GetComponent<Image>().sprite = RedSprite;
                Bar21.GetComponent<Image>().sprite = RedSprite;
                Bar22.GetComponent<Image>().sprite = RedSprite;
                Bar23.GetComponent<Image>().sprite = RedSprite;
                Bar24.GetComponent<Image>().sprite = RedSprite;
                Bar25.GetComponent<Image>().sprite = RedSprite;
            }
        }

        // Level 6 replays the warning the moment it stops and lights all 25 bars. barStrength is
        // not clamped at this level, so it keeps wandering until a lower level pulls it back into
        // a window.
        if (detectorLevel == 6)   {
            if(warningSound.isPlaying == false) {
                warningSound.Play();
            }
            Bar1.GetComponent<Image>().sprite = GreenSprite;
            Bar2.GetComponent<Image>().sprite = GreenSprite;
            Bar3.GetComponent<Image>().sprite = GreenSprite;
            Bar4.GetComponent<Image>().sprite = GreenSprite;
            Bar5.GetComponent<Image>().sprite = GreenSprite;
            Bar6.GetComponent<Image>().sprite = GreenSprite;
            Bar7.GetComponent<Image>().sprite = GreenSprite;
            Bar8.GetComponent<Image>().sprite = GreenSprite;
            Bar9.GetComponent<Image>().sprite = GreenSprite;
            Bar10.GetComponent<Image>().sprite = GreenSprite;
            Bar11.GetComponent<Image>().sprite = GreenSprite;
            Bar12.GetComponent<Image>().sprite = GreenSprite;
            Bar13.GetComponent<Image>().sprite = GreenSprite;
            Bar14.GetComponent<Image>().sprite = GreenSprite;
            Bar15.GetComponent<Image>().sprite = YellowSprite;
            Bar16.GetComponent<Image>().sprite = YellowSprite;
            Bar17.GetComponent<Image>().sprite = YellowSprite;
            Bar18.GetComponent<Image>().sprite = YellowSprite;
            Bar19.GetComponent<Image>().sprite = YellowSprite;
            Bar20.GetComponent<Image>().sprite = RedSprite;
            Bar21.GetComponent<Image>().sprite = RedSprite;
            Bar22.GetComponent<Image>().sprite = RedSprite;
            Bar23.GetComponent<Image>().sprite = RedSprite;
            Bar24.GetComponent<Image>().sprite = RedSprite;
            Bar25.GetComponent<Image>().sprite = RedSprite;
        }
    }
}
