/*
 * Plays the game's sound effects through one AudioSource on this object, with one public method
 * per event so other scripts can trigger a clip by name. Each method passes a single assigned clip
 * to PlayOneShot, which layers it over sounds already playing instead of cutting them off. Two
 * methods pick a random clip from a small set. Two others change the source pitch, which then
 * affects later clips too.
 */
using UnityEngine;

public class SoundPlayerPELLATOR : MonoBehaviour {
	public AudioClip LeftFlipperClick;
	public AudioClip RightFlipperClick;
	public AudioClip PlungerPull;
	public AudioClip BallIsLost;
	public AudioClip BallIsShotOut;
	public AudioClip RandomClick01;
	/// <summary>
	/// RandomClick01 and RandomClick02 are reached only through PlayRandomClick.
	/// </summary>
	public AudioClip RandomClick02;
	public AudioClip GameStartSound;
	public AudioClip BonusTargetHitSound;
	public AudioClip FlashTargetHitSound;
	public AudioClip MultiBallTargetHitSound;
	public AudioClip EndDarkModeSound;
	public AudioClip CardTargetHit;
	public AudioClip DropTargetHitSound;
	public AudioClip AllDropTargetsDownSound;
	public AudioClip TopLaneLitSound;
	public AudioClip AllTopLaneLitSound;
	public AudioClip RabbitHitSound;
	public AudioClip RabbitBonusActivatedSound;
	public AudioClip LargeCircBumperHitSound;
	public AudioClip BallSavedSound;
	public AudioClip LowRightInnerLaneSound;
	public AudioClip LowLeftInnerLaneSound;
	public AudioClip MidLeftLaneSound;
	public AudioClip TargetLevelOneSound;
	public AudioClip TargetLevelTwoSound;
	public AudioClip TargetLevelThreeSound;
	public AudioClip TargetLevelFourSound;
	public AudioClip TopLeftMegaLaneEntrySound;
	public AudioClip UpLeftOuterLaneEntrySound;
	public AudioClip BallTeleportSound;
	public AudioClip CircSpinnerHit;
	public AudioClip HatHasBeenDestroyedSound;
	public AudioClip HatHasBeenCreatedSound;
	public AudioClip GameOverSound;
	public AudioClip CardMovement;
	public AudioClip RabbitSpawnsBallSound;
	public AudioClip HatTargetDestroyed;
    /// <summary>
    /// The four CycledBell clips are picked at random by PlayCycledBell rather than played in turn.
    /// </summary>
    public AudioClip CycledBell01;
    public AudioClip CycledBell02;
    public AudioClip CycledBell03;
    public AudioClip CycledBell04;
    public AudioClip WhiteModeTargetHit;

    /// <summary>
    /// Holds the last random pick from PlayRandomClick and is read only within that call.
    /// </summary>
    private int RandomClickNumber;

    public void PlayWhiteModeTargetHit()
    {
        // GetComponent runs on every call, so each method looks up the AudioSource afresh rather
        // than caching it.
        GetComponent<AudioSource>().PlayOneShot(WhiteModeTargetHit);
    }

    public void PlayCycledBell()
    {
        // The integer overload of Random.Range excludes its upper bound, so OutcomeNum is 1 to 4
        // and each bell is equally likely.
        int OutcomeNum = Random.Range(1, 5);

        switch (OutcomeNum)
        {
            case 1:
                GetComponent<AudioSource>().PlayOneShot(CycledBell01);
                break;
            case 2:
                GetComponent<AudioSource>().PlayOneShot(CycledBell02);
                break;
            case 3:
                GetComponent<AudioSource>().PlayOneShot(CycledBell03);
                break;
            case 4:
                GetComponent<AudioSource>().PlayOneShot(CycledBell04);
                break;
        }
        
    }

    public void PlayCardTargetHit(){
		GetComponent<AudioSource>().PlayOneShot(CardTargetHit);
	}

	public void PlayCardMovement(){
		GetComponent<AudioSource>().PlayOneShot(CardMovement);
	}

	public void PlayHatTargetDestroyedSound(){
		GetComponent<AudioSource>().PlayOneShot(HatTargetDestroyed);
	}

	public void PlayCircSpinnerHit(){
		GetComponent<AudioSource>().PlayOneShot(CircSpinnerHit);
	}

	public void PlayGameOverSound(){
		GetComponent<AudioSource>().PlayOneShot(GameOverSound);
	}

	/// <summary>
	/// Plays a sound only; no ball is created here.
	/// </summary>
	public void RabbitSpawnsBall(){
		GetComponent<AudioSource>().PlayOneShot(RabbitSpawnsBallSound);
	}

	public void HatHasBeenCreated(){
		GetComponent<AudioSource>().PlayOneShot(HatHasBeenCreatedSound);
	}

	public void HatHasBeenDestroyed(){
		GetComponent<AudioSource>().PlayOneShot(HatHasBeenDestroyedSound);
	}

	public void UpLeftOuterLaneEntry(){
		GetComponent<AudioSource>().PlayOneShot(UpLeftOuterLaneEntrySound);
	}

	public void TopLeftMegaLaneEntry(){
		GetComponent<AudioSource>().PlayOneShot(TopLeftMegaLaneEntrySound);
	}

	/// <summary>
	/// The four target level methods differ only in their clip; the caller decides which level
	/// applies.
	/// </summary>
	public void TargetLevelOneActive(){
		GetComponent<AudioSource>().PlayOneShot(TargetLevelOneSound);
	}

	public void TargetLevelTwoActive(){
		GetComponent<AudioSource>().PlayOneShot(TargetLevelTwoSound);
	}

	public void TargetLevelThreeActive(){
		GetComponent<AudioSource>().PlayOneShot(TargetLevelThreeSound);
	}

	public void TargetLevelFourActive(){
		GetComponent<AudioSource>().PlayOneShot(TargetLevelFourSound);
	}

	public void PlayBallTeleportedSound(){
		GetComponent<AudioSource>().PlayOneShot(BallTeleportSound);
	}

	public void MidLeftLaneHit(){
		GetComponent<AudioSource>().PlayOneShot(MidLeftLaneSound);
	}

	public void LowLeftInnerLaneHit(){
		GetComponent<AudioSource>().PlayOneShot(LowLeftInnerLaneSound);
	}

	public void LowRightInnerLaneHit(){
		GetComponent<AudioSource>().PlayOneShot(LowRightInnerLaneSound);
	}

	/// <summary>
	/// Like the other event methods, this plays audio and changes no game state.
	/// </summary>
	public void BallSaved(){
		GetComponent<AudioSource>().PlayOneShot(BallSavedSound);
	}

	public void LargeCircBumperHit(){
		GetComponent<AudioSource>().PlayOneShot(LargeCircBumperHitSound);
	}

	public void RabbitHit(){
		GetComponent<AudioSource>().PlayOneShot(RabbitHitSound);
	}

	public void RabbitBonusActivated(){
		GetComponent<AudioSource>().PlayOneShot(RabbitBonusActivatedSound);
	}

	public void TopLaneLit(){
		GetComponent<AudioSource>().PlayOneShot(TopLaneLitSound);
	}

	public void AllTopLaneLit(){
		GetComponent<AudioSource>().PlayOneShot(AllTopLaneLitSound);
	}

	public void DropTargetHit(){
		GetComponent<AudioSource>().PlayOneShot(DropTargetHitSound);
	}

	public void AllDropTargetsDown(){
		GetComponent<AudioSource>().PlayOneShot(AllDropTargetsDownSound);
	}

	public void PlayHalfPitch(){
		// Pitch belongs to the shared source, so halving it lowers and slows clips played on it
		// until PlayFullPitch sets 1 again.
		GetComponent<AudioSource>().pitch = .5f;
	}

	public void PlayFullPitch(){
		// Nothing here calls this automatically, so it has to follow PlayHalfPitch to undo it.
		GetComponent<AudioSource>().pitch = 1f;
	}

	public void PlayEndDarkModeSound(){
		GetComponent<AudioSource>().PlayOneShot(EndDarkModeSound);
	}

	/// <summary>
	/// The left and right flipper clicks use separate clips, so each side can sound different.
	/// </summary>
	public void PlayLeftFlipperClick(){
		GetComponent<AudioSource>().PlayOneShot(LeftFlipperClick);
		}
		
	public void PlayRightFlipperClick(){
		GetComponent<AudioSource>().PlayOneShot(RightFlipperClick);
		}
	
	public void PlayPlungerPull(){
		GetComponent<AudioSource>().PlayOneShot(PlungerPull);
		}
	
	public void PlayBallIsLost(){
		GetComponent<AudioSource>().PlayOneShot(BallIsLost);
		}
		
	public void PlayBallIsShotOut(){
		GetComponent<AudioSource>().PlayOneShot(BallIsShotOut);
		}
	
	public void PlayRandomClick(){
		// Bounds 1 and 3 yield only 1 or 2, so one of the two clicks always plays and the else
		// branch never falls through silently.
		RandomClickNumber = Random.Range(1,3);
		
		if(RandomClickNumber == 1)
			GetComponent<AudioSource>().PlayOneShot(RandomClick01);
		
		else if(RandomClickNumber == 2)
			GetComponent<AudioSource>().PlayOneShot(RandomClick02);
		}

	/// <summary>
	/// Each call plays its own copy, so two quick calls overlap two copies of the clip.
	/// </summary>
	public void PlayGameStartsSound(){
		GetComponent<AudioSource>().PlayOneShot(GameStartSound);
	}
	public void PlayFlashTargetHitSound(){
		GetComponent<AudioSource>().PlayOneShot(FlashTargetHitSound);
	}
	public void PlayMultiBallTargetHitSound(){
		GetComponent<AudioSource>().PlayOneShot(MultiBallTargetHitSound);
	}



} // End Script
