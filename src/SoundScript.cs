/*
 * Plays, stops and mutes sounds, each held as an AudioSource on its own Inspector-assigned
 * GameObject field. ManagedPlaySound, StopSound and Mute take a numeric id, cast it to eSound and
 * switch to the field with the matching number. The first two then hand that object to the shared
 * helpers Run and Stop. AllStopSound, MuteBgm and MuteEffect act on fixed groups of fields instead
 * of an id. The loop, play and mute settings live on the AudioSource components themselves, so
 * each one persists until a later call changes it.
 */
using UnityEngine;


public class SoundScript : MonoBehaviour
{
    /// <summary>
    /// Every field must be assigned an object that carries an AudioSource, because each method
    /// calls GetComponent on it with no null check. The number in a field name is the one the
    /// switches match against the eSound member of the same name.
    /// </summary>
    public GameObject _0;   //script
    public GameObject _1;   //map   mix
    public GameObject _2;   //map1  bgm
    public GameObject _7;   //boss  battle
    public GameObject _8;   //boss  bgm
    public GameObject _11;  //daily b/g sound
    public GameObject _13;  //btn
    public GameObject _14;  //items
    public GameObject _16;  //item coin
    public GameObject _18;  //item coin 2
    public GameObject _19;  //touch1 
    public GameObject _21;  //item
    public GameObject _22;  //item coin 3
    public GameObject _27;  //item coin 4
    public GameObject _31;  //effect
    public GameObject _32;  //btn_
    public GameObject _34;  //effect2
    public GameObject _35;  //effect
    public GameObject _37;  //effect
    public GameObject _39;  //btn_
    public GameObject _45;  //effect_unit_level_up
    public GameObject _46;  //effect
    public GameObject _47;  //effect_unit_speical_skill
    public GameObject _50;  //effect_evolution
    public GameObject _55;  //loading
    public GameObject _60;  //NPC
    public GameObject _66;  //page_turn
    public GameObject _67;  //star panal up
    public GameObject _68;  //gem search
    public GameObject _69;  //touch1 
    public GameObject _70;  //sweet 
    public GameObject _71;  //skill 2
    public GameObject _72;  //page_volume
    public GameObject _73;  //(MaxShock)
    public GameObject _74;  //(Shock)
    public GameObject _75;  //(random_3)
    public GameObject _76;  //(Skill)
    public GameObject _77;  //(Bonus)
    public GameObject _78;  //(Fevervalue_down)
    public GameObject _79;  //(Fevervalue_up)
    public GameObject _80;  //(Normal_word)
    public GameObject _81;  //(Miss_word)
    public GameObject _82;  //Start BGM
    public GameObject _86;  //Halloween BGM
    public GameObject _95;
    private uint prevsound = 999999999;
    private uint stopsound = 999999999;


    /// <summary>
    /// Starts the sound whose eSound member equals the given id, looping or not as asked. The
    /// fields _18, _19, _34 and _35 have no case in this switch, so this method never plays them.
    /// </summary>
    public void ManagedPlaySound(uint sound, bool loop)
    {

        // The uint is cast, not validated, so any number is accepted. Only a value equal to one of
        // the listed members does anything; every other value falls through and plays nothing.
        switch ((eSound)sound)
        {
            // _0 is the only source these switches can start that AllStopSound leaves running.
            case eSound._0: Run(_0, loop); break;
            case eSound._1: Run(_1, loop); break;
            case eSound._2: Run(_2, loop); break;
            case eSound._7: Run(_7, loop); break;
            case eSound._8: Run(_8, loop); break;
            case eSound._11: Run(_11, loop); break;
            case eSound._13: Run(_13, loop); break;
            case eSound._14: Run(_14, loop); break;
            case eSound._16: Run(_16, loop); break;
            case eSound._21: Run(_21, loop); break;
            case eSound._22: Run(_22, loop); break;
            case eSound._27: Run(_27, loop); break;
            case eSound._31: Run(_31, loop); break;
            case eSound._32: Run(_32, loop); break;
            case eSound._37: Run(_37, loop); break;
            case eSound._39: Run(_39, loop); break;
            case eSound._45: Run(_45, loop); break;
            case eSound._46: Run(_46, loop); break;
            case eSound._47: Run(_47, loop); break;
            case eSound._50: Run(_50, loop); break;
            case eSound._55: Run(_55, loop); break;
            case eSound._60: Run(_60, loop); break;
            case eSound._66: Run(_66, loop); break;
            case eSound._67: Run(_67, loop); break;
            case eSound._68: Run(_68, loop); break;
            case eSound._69: Run(_69, loop); break;
            case eSound._70: Run(_70, loop); break;
            case eSound._71: Run(_71, loop); break;
            case eSound._72: Run(_72, loop); break;
            case eSound._73: Run(_73, loop); break;
            case eSound._74: Run(_74, loop); break;
            case eSound._75: Run(_75, loop); break;
            case eSound._76: Run(_76, loop); break;
            case eSound._77: Run(_77, loop); break;
            case eSound._78: Run(_78, loop); break;
            case eSound._79: Run(_79, loop); break;
            case eSound._80: Run(_80, loop); break;
            case eSound._81: Run(_81, loop); break;
            case eSound._82: Run(_82, loop); break;
            case eSound._86: Run(_86, loop); break;
            case eSound._95: Run(_95, loop); break;

        }
    }

    /// <summary>
    /// Sets loop before Play, so one AudioSource can be a one-shot on one call and a looping track
    /// on the next. The flag stays on the component after the call. Calling Play on a source that
    /// is already playing restarts its clip from the beginning rather than adding a second copy.
    /// </summary>
    void Run(GameObject sound, bool loop)
    {
        // The component is looked up on every call rather than cached, so an AudioSource swapped
        // at runtime is used from the next call on.
        AudioSource audiosound = sound.GetComponent<AudioSource>();
        audiosound.loop = loop;
        audiosound.Play();


    }

    /// <summary>
    /// Stops the sound for the given id through the same id-to-field mapping as ManagedPlaySound,
    /// and an unmatched id does nothing. Loop and mute flags are left as they were, so a later play
    /// reuses them.
    /// </summary>
    public void StopSound(uint sound)
    {
        switch ((eSound)sound)
        {
            case eSound._0: Stop(_0); break;
            case eSound._1: Stop(_1); break;
            case eSound._2: Stop(_2); break;
            case eSound._7: Stop(_7); break;
            case eSound._8: Stop(_8); break;
            case eSound._11: Stop(_11); break;
            case eSound._13: Stop(_13); break;
            case eSound._14: Stop(_14); break;
            case eSound._16: Stop(_16); break;
            case eSound._21: Stop(_21); break;
            case eSound._22: Stop(_22); break;
            case eSound._27: Stop(_27); break;
            case eSound._31: Stop(_31); break;
            case eSound._32: Stop(_32); break;
            case eSound._37: Stop(_37); break;
            case eSound._39: Stop(_39); break;
            case eSound._45: Stop(_45); break;
            case eSound._46: Stop(_46); break;
            case eSound._47: Stop(_47); break;
            case eSound._50: Stop(_50); break;
            case eSound._55: Stop(_55); break;
            case eSound._60: Stop(_60); break;
            case eSound._66: Stop(_66); break;
            case eSound._67: Stop(_67); break;
            case eSound._68: Stop(_68); break;
            case eSound._69: Stop(_69); break;
            case eSound._70: Stop(_70); break;
            case eSound._71: Stop(_71); break;
            case eSound._72: Stop(_72); break;
            case eSound._73: Stop(_73); break;
            case eSound._74: Stop(_74); break;
            case eSound._75: Stop(_75); break;
            case eSound._76: Stop(_76); break;
            case eSound._77: Stop(_77); break;
            case eSound._78: Stop(_78); break;
            case eSound._79: Stop(_79); break;
            case eSound._80: Stop(_80); break;
            case eSound._81: Stop(_81); break;
            case eSound._82: Stop(_82); break;
            case eSound._86: Stop(_86); break;
            case eSound._95: Stop(_95); break;
        }
    }

    /// <summary>
    /// Stops the 40 sources the switches can reach, all except _0, so whatever _0 is playing keeps
    /// going. _18, _19, _34 and _35 are not stopped here either.
    /// </summary>
    public void AllStopSound()
    {
        Stop(_1);
        Stop(_2);
        Stop(_7);
        Stop(_8);
        Stop(_11);
        Stop(_13);
        Stop(_14);
        Stop(_16);
        Stop(_21);
        Stop(_22);
        Stop(_27);
        Stop(_31);
        Stop(_32);
        Stop(_37);
        Stop(_39);
        Stop(_45);
        Stop(_46);
        Stop(_47);
        Stop(_50);
        Stop(_55);
        Stop(_60);
        Stop(_66);
        Stop(_67);
        Stop(_68);
        Stop(_69);
        Stop(_70);
        Stop(_71);
        Stop(_72);
        Stop(_73);
        Stop(_74);
        Stop(_75);
        Stop(_76);
        Stop(_77);
        Stop(_78);
        Stop(_79);
        Stop(_80);
        Stop(_81);
        Stop(_82);
        Stop(_86);
        Stop(_95);
    }

    /// <summary>
    /// Unlike setting mute, which lets a clip keep advancing silently, Stop ends playback, so a
    /// later Play starts the clip from the beginning.
    /// </summary>
    void Stop(GameObject sound)
    {
        AudioSource audiosound = sound.GetComponent<AudioSource>();
        audiosound.Stop();
    }

    /// <summary>
    /// Mutes or unmutes a fixed group of eight sources. This group and MuteEffect's group together
    /// cover every field in the class exactly once, so calling both with the same flag silences or
    /// restores everything. Muted sources keep playing, so unmuting resumes mid-clip rather than
    /// restarting it.
    /// </summary>
    public void MuteBgm(bool flage)
    {
        // The flag is written even when it is unchanged, and it stays on the component until the
        // next write from any of the mute methods.
        _0.GetComponent<AudioSource>().mute = flage;
        _1.GetComponent<AudioSource>().mute = flage;
        _2.GetComponent<AudioSource>().mute = flage;
        _7.GetComponent<AudioSource>().mute = flage;
        _8.GetComponent<AudioSource>().mute = flage;
        _55.GetComponent<AudioSource>().mute = flage;
        _60.GetComponent<AudioSource>().mute = flage;
        _82.GetComponent<AudioSource>().mute = flage;
    }

    /// <summary>
    /// Covers the other 37 fields, including _86 and also _18, _19, _34 and _35, which no id-based
    /// method can reach. Passing false only clears mute; it does not start any sound.
    /// </summary>
    public void MuteEffect(bool flage)
    {
        _11.GetComponent<AudioSource>().mute = flage;
        _13.GetComponent<AudioSource>().mute = flage;
        _14.GetComponent<AudioSource>().mute = flage;
        _16.GetComponent<AudioSource>().mute = flage;
        _18.GetComponent<AudioSource>().mute = flage;
        _19.GetComponent<AudioSource>().mute = flage;
        _21.GetComponent<AudioSource>().mute = flage;
        _22.GetComponent<AudioSource>().mute = flage;
        _27.GetComponent<AudioSource>().mute = flage;
        _31.GetComponent<AudioSource>().mute = flage;
        _32.GetComponent<AudioSource>().mute = flage;
        _34.GetComponent<AudioSource>().mute = flage;
        _35.GetComponent<AudioSource>().mute = flage;
        _37.GetComponent<AudioSource>().mute = flage;
        _39.GetComponent<AudioSource>().mute = flage;
        _45.GetComponent<AudioSource>().mute = flage;
        _46.GetComponent<AudioSource>().mute = flage;
        _47.GetComponent<AudioSource>().mute = flage;
        _50.GetComponent<AudioSource>().mute = flage;
        _66.GetComponent<AudioSource>().mute = flage;
        _67.GetComponent<AudioSource>().mute = flage;
        _68.GetComponent<AudioSource>().mute = flage;
        _69.GetComponent<AudioSource>().mute = flage;
        _70.GetComponent<AudioSource>().mute = flage;
        _71.GetComponent<AudioSource>().mute = flage;
        _72.GetComponent<AudioSource>().mute = flage;
        _73.GetComponent<AudioSource>().mute = flage;
        _74.GetComponent<AudioSource>().mute = flage;
        _75.GetComponent<AudioSource>().mute = flage;
        _76.GetComponent<AudioSource>().mute = flage;
        _77.GetComponent<AudioSource>().mute = flage;
        _78.GetComponent<AudioSource>().mute = flage;
        _79.GetComponent<AudioSource>().mute = flage;
        _80.GetComponent<AudioSource>().mute = flage;
        _81.GetComponent<AudioSource>().mute = flage;
        _86.GetComponent<AudioSource>().mute = flage; 
        _95.GetComponent<AudioSource>().mute = flage;
    }

    /// <summary>
    /// Mutes or unmutes one source by id, using the same mapping as ManagedPlaySound, without
    /// touching whether it is playing; an unmatched id changes nothing. It writes the same flag as
    /// MuteBgm and MuteEffect, so a later group call overrides a per-id setting and the reverse
    /// also holds.
    /// </summary>
    public void Mute(uint sound, bool mute)
    {
        switch ((eSound)sound)
        {
            case eSound._0:
                _0.GetComponent<AudioSource>().mute = mute; break;
            case eSound._1:
                _1.GetComponent<AudioSource>().mute = mute; break;
            case eSound._2:
                _2.GetComponent<AudioSource>().mute = mute; break;
            case eSound._7:
                _7.GetComponent<AudioSource>().mute = mute; break;
            case eSound._8:
                _8.GetComponent<AudioSource>().mute = mute; break;
            case eSound._11:
                _11.GetComponent<AudioSource>().mute = mute; break;
            case eSound._13:
                _13.GetComponent<AudioSource>().mute = mute; break;
            case eSound._14:
                _14.GetComponent<AudioSource>().mute = mute; break;
            case eSound._16:
                _16.GetComponent<AudioSource>().mute = mute; break;
            case eSound._21:
                _21.GetComponent<AudioSource>().mute = mute; break;
            case eSound._22:
                _22.GetComponent<AudioSource>().mute = mute; break;
            case eSound._27:
                _27.GetComponent<AudioSource>().mute = mute; break;
            case eSound._31:
                _31.GetComponent<AudioSource>().mute = mute; break;
            case eSound._32:
                _32.GetComponent<AudioSource>().mute = mute; break;
            case eSound._37:
                _37.GetComponent<AudioSource>().mute = mute; break;
            case eSound._39:
                _39.GetComponent<AudioSource>().mute = mute; break;
            case eSound._45:
                _45.GetComponent<AudioSource>().mute = mute; break;
            case eSound._46:
                _46.GetComponent<AudioSource>().mute = mute; break;
            case eSound._47:
                _47.GetComponent<AudioSource>().mute = mute; break;
            case eSound._50:
                _50.GetComponent<AudioSource>().mute = mute; break;
            case eSound._55:
                _55.GetComponent<AudioSource>().mute = mute; break;
            case eSound._60:
                _60.GetComponent<AudioSource>().mute = mute; break;
            case eSound._66:
                _66.GetComponent<AudioSource>().mute = mute; break;
            case eSound._67:
                _67.GetComponent<AudioSource>().mute = mute; break;
            case eSound._68:
                _68.GetComponent<AudioSource>().mute = mute; break;
            case eSound._69:
                _69.GetComponent<AudioSource>().mute = mute; break;
            case eSound._70:
                _70.GetComponent<AudioSource>().mute = mute; break;
            case eSound._71:
                _71.GetComponent<AudioSource>().mute = mute; break;
            case eSound._72:
                _72.GetComponent<AudioSource>().mute = mute; break;
            case eSound._73:
                _73.GetComponent<AudioSource>().mute = mute; break;
            case eSound._74:
                _74.GetComponent<AudioSource>().mute = mute; break;
            case eSound._75:
                _75.GetComponent<AudioSource>().mute = mute; break;
            case eSound._76:
                _76.GetComponent<AudioSource>().mute = mute; break;
            case eSound._77:
                _77.GetComponent<AudioSource>().mute = mute; break;
            case eSound._78:
                _78.GetComponent<AudioSource>().mute = mute; break;
            case eSound._79:
                _79.GetComponent<AudioSource>().mute = mute; break;
            case eSound._80:
                _80.GetComponent<AudioSource>().mute = mute; break;
            case eSound._81:
                _81.GetComponent<AudioSource>().mute = mute; break;
            case eSound._82:
                _82.GetComponent<AudioSource>().mute = mute; break;
            case eSound._86:
                _86.GetComponent<AudioSource>().mute = mute; break;
            case eSound._95:
                _95.GetComponent<AudioSource>().mute = mute; break;

        }
    }
}
