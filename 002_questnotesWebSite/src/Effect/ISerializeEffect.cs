namespace questnotesWebSite.Effect
{
    /// <summary>
    /// EffectData.Tag を自身でシリアライズする効果。
    /// </summary>
    public interface ISerializeEffect
    {
    }
}
