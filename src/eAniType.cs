// 캐릭터 남녀 구분 
public enum eAniType
{
    /// <summary>
    /// eAniType_Rod follows as 2; Male and Female match eCharType values.
    /// </summary>
    eAniType_Male,
    eAniType_Female,
    eAniType_Rod ,
}
