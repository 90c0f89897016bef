/*
 * Singleton whose current language is set to Chinese during Awake; only this class can change it.
 */
using UnityEngine;

public class LanguageMgr : UnitySingleton<LanguageMgr>
{
    public PRIBEVANLanguage CurrLanguage
    {
        get;
        private set;
    }

    private void Init()
    {
        CurrLanguage = PRIBEVANLanguage.Chinese;
    }

    public override void Awake()
    {
        base.Awake();

        Init();
    }
}
