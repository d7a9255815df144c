/*
 * Adapts a UI layout to its own height once, in Start. The root RectTransform's sizeDelta.y is
 * mapped linearly onto a 144-unit band starting at 1136. That fraction moves three child panels
 * vertically and changes the horizontal scale of several light effects. Particle and label
 * children also get fixed scale factors multiplied by the root's localScale, so their size follows
 * the root's scale. Nothing reacts to size or scale changes made after Start.
 */
using UnityEngine;

public class FruitAdjust : MonoBehaviour
{
    /// <summary>
    /// Every child is looked up by path with transform.Find; if a path is missing, Find returns
    /// null and the following GetComponent throws, so Start stops there and every adjustment after
    /// that lookup is skipped.
    /// </summary>
    void Start()
    {
        RectTransform root = this.transform.GetComponent<RectTransform>();
        float rootX = root.localScale.x;
        float rootY = root.localScale.y;
        float rootZ = root.localScale.z;
        Debug.LogError("rootX = " + rootX + " rootY = " + rootY + "rootZ =" + rootZ);
        RectTransform bot = this.transform.Find("bot").GetComponent<RectTransform>();
        RectTransform bottomleft = this.transform.Find("bottomleft").GetComponent<RectTransform>();
        RectTransform container = this.transform.Find("Container").GetComponent<RectTransform>();
        // Each LimitMin/LimitMax pair gives the anchored y at height 1136 and at 1136 + 144. They
        // are not lower and upper bounds: bot and Container move down as height grows, while
        // bottomleft moves up.
        float botLimitMin = -571;
        float bottomleftLimitMin = -399;
        float containerLimitMin = -537;

        float botLimitMax = -645;
        float bottomleftLimitMax = -375;
        float containerLimitMax = -567;
        float expandHeight = root.sizeDelta.y;
        // Slope per unit of height: for bot, (-645 - -571) / 144 = -74 / 144 ≈ -0.514.
        float botMoveLength = (botLimitMax - botLimitMin) / 144;
        float bottomleftMoveLength = (bottomleftLimitMax - bottomleftLimitMin) / 144;
        float containerMoveLength = (containerLimitMax - containerLimitMin) / 144;
        // Linear interpolation with no clamp. At height 1208, bot gets 72 * (-74 / 144) + -571 =
        // -608. At 1136 the result equals LimitMin and at 1280 it equals LimitMax; heights outside
        // that band extrapolate past both values.
        float actualBotMoveLength = (expandHeight - 1136) * botMoveLength + botLimitMin;
        float actualBottomleftMoveLength = (expandHeight - 1136) * bottomleftMoveLength + bottomleftLimitMin;
        float actualContainerMoveLength = (expandHeight - 1136) * containerMoveLength + containerLimitMin;
        // Only the y of anchoredPosition changes; x is read back and kept.
        bot.anchoredPosition = new Vector2(bot.anchoredPosition.x, actualBotMoveLength);
        bottomleft.anchoredPosition = new Vector2(bottomleft.anchoredPosition.x, actualBottomleftMoveLength);
        container.anchoredPosition = new Vector2(container.anchoredPosition.x, actualContainerMoveLength);
        Debug.LogError("expandHeight == " + expandHeight);
        RectTransform mainParticle = this.transform.Find("bot/spin/auto/zidonghuxi/ParticleSystem1").GetComponent<RectTransform>();
        RectTransform secondParticle = this.transform.Find("bot/spin/auto/zidonghuxi/ParticleSystem2").GetComponent<RectTransform>();
        RectTransform charpter = this.transform.Find("bot/spin/auto/zidonghuxi/zidonghuxi").GetComponent<RectTransform>();
        // The factors are multiplied by the root localScale captured above, so a root scaled by
        // 0.5 halves each particle's scale. The result is assigned, not multiplied onto the
        // child's current scale.
        mainParticle.localScale = new Vector3(16.8531932f * rootX, 12.9665489f * rootY, 12.9665489f * rootZ);
        // Same as ParticleSystem1 except for the negative x factor, which mirrors this particle
        // horizontally.
        secondParticle.localScale = new Vector3(-16.8531932f * rootX, 12.9665489f * rootY, 12.9665489f * rootZ);
        charpter.localScale = new Vector3(10.9896545f * rootX, 12.8372908f * rootY, 10.8381653f * rootZ);

        // The same factors are written out again for each branch, so changing one value means
        // editing every copy.
        RectTransform mainParticle2 = this.transform.Find("bot/spin/free/zidonghuxi/ParticleSystem1").GetComponent<RectTransform>();
        RectTransform secondParticle2 = this.transform.Find("bot/spin/free/zidonghuxi/ParticleSystem2").GetComponent<RectTransform>();
        RectTransform charpter2 = this.transform.Find("bot/spin/free/zidonghuxi/zidonghuxi").GetComponent<RectTransform>();
        mainParticle2.localScale = new Vector3(16.8531932f * rootX, 12.9665489f * rootY, 12.9665489f * rootZ);
        secondParticle2.localScale = new Vector3(-16.8531932f * rootX, 12.9665489f * rootY, 12.9665489f * rootZ);
        charpter2.localScale = new Vector3(10.9896545f * rootX, 12.8372908f * rootY, 10.8381653f * rootZ);

        RectTransform mainParticle3 = this.transform.Find("bot/spin/free/mianfeicishu/ParticleSystem1").GetComponent<RectTransform>();
        RectTransform secondParticle3 = this.transform.Find("bot/spin/free/mianfeicishu/ParticleSystem2").GetComponent<RectTransform>();
        RectTransform threePartilce = this.transform.Find("bot/spin/free/mianfeicishu/ParticleSystem3").GetComponent<RectTransform>();
        RectTransform fourPartilce = this.transform.Find("bot/spin/free/mianfeicishu/ParticleSystem4").GetComponent<RectTransform>();
        RectTransform fivePartilce = this.transform.Find("bot/spin/free/mianfeicishu/ParticleSystem5").GetComponent<RectTransform>();
        mainParticle3.localScale = new Vector3(16.8531932f * rootX, 12.9665489f * rootY, 12.9665489f * rootZ);
        secondParticle3.localScale = new Vector3(-16.8531932f * rootX, 12.9665489f * rootY, 12.9665489f * rootZ);
        threePartilce.localScale = new Vector3(10.9546661f * rootX, 12.9665489f * rootY, 12.9665489f * rootZ);
        fourPartilce.localScale = new Vector3(13.8666658f * rootX, 13.8666658f * rootY, 13.8666658f * rootZ);
        fivePartilce.localScale = new Vector3(13.8666658f * rootX, 13.8666658f * rootY, 13.8666658f * rootZ);

        RectTransform mainParticle4 = this.transform.Find("bot/spin/normal/mianfeicishu/ParticleSystem1").GetComponent<RectTransform>();
        RectTransform secondParticle4 = this.transform.Find("bot/spin/normal/mianfeicishu/ParticleSystem2").GetComponent<RectTransform>();
        RectTransform threePartilce4 = this.transform.Find("bot/spin/normal/mianfeicishu/ParticleSystem3").GetComponent<RectTransform>();
        RectTransform fourPartilce4 = this.transform.Find("bot/spin/normal/mianfeicishu/ParticleSystem4").GetComponent<RectTransform>();
        RectTransform fivePartilce4 = this.transform.Find("bot/spin/normal/mianfeicishu/ParticleSystem5").GetComponent<RectTransform>();
        mainParticle4.localScale = new Vector3(16.8531932f * rootX, 12.9665489f * rootY, 12.9665489f * rootZ);
        secondParticle4.localScale = new Vector3(-16.8531932f * rootX, 12.9665489f * rootY, 12.9665489f * rootZ);
        threePartilce4.localScale = new Vector3(10.9546661f * rootX, 12.9665489f * rootY, 12.9665489f * rootZ);
        fourPartilce4.localScale = new Vector3(13.8666658f * rootX, 13.8666658f * rootY, 13.8666658f * rootZ);
        fivePartilce4.localScale = new Vector3(13.8666658f * rootX, 13.8666658f * rootY, 13.8666658f * rootZ);




        // Start values apply at height 1136 and end values at 1280. This block and the next three
        // interpolate only the x scale of a k_lizi2/k_l pair, using the same (expandHeight - 1136)
        // / 144 fraction as the panel moves.
        float start1 = 0.933f;
        float start2 = 0.998f;

        float end1 = 0.860f;
        float end2 = 0.860f;

        // At height 1208 the fraction is 0.5, so actualstart1 = 0.5 * (0.860 - 0.933) + 0.933 =
        // 0.8965. The value is not clamped, so a tall enough root drives it toward zero or below.
        float actualstart1 = ((expandHeight - 1136) / 144) * (end1 - start1) + start1;
        float actualstart2 = ((expandHeight - 1136) / 144) * (end2 - start2) + start2;


        Transform t = transform.Find("Container/topbg/mianfei/jiemi_mianfei_light/k_lizi/k_lizi2");
        // y and z are read from the current scale, so only the horizontal stretch changes.
        t.localScale = new Vector3(actualstart1, t.localScale.y, t.localScale.z);
        Transform t2 = transform.Find("Container/topbg/mianfei/jiemi_mianfei_light/k_lizi/k_l");
        t2.localScale = new Vector3(actualstart2, t2.localScale.y, t2.localScale.z);




        float start11 = 1.1875f;
        float start22 = 1.2065f;

        float end11 = 1.120f;
        float end22 = 1.120f;

        float actualstart11 = ((expandHeight - 1136) / 144) * (end11 - start11) + start11;
        float actualstart22 = ((expandHeight - 1136) / 144) * (end22 - start22) + start22;


        // The path includes the object name "k_lizi (1)", space and parentheses included, so
        // renaming that object breaks the lookup.
        Transform t11 = transform.Find("Container/topbg/mianfei/jiemi_mianfei_light/k_lizi (1)/k_lizi2");
        t11.localScale = new Vector3(actualstart11, t11.localScale.y, t11.localScale.z);
        Transform t22 = transform.Find("Container/topbg/mianfei/jiemi_mianfei_light/k_lizi (1)/k_l");
        t22.localScale = new Vector3(actualstart22, t22.localScale.y, t22.localScale.z);


        float start111 = 0.9640f;
        float start222 = 1.0200f;

        // Each end value is written as a base plus 0.01, giving 0.87 here and 0.95 in the last
        // block.
        float end111 = 0.860f + 0.01f;
        float end222 = 0.860f + 0.01f;

        float actualstart111 = ((expandHeight - 1136) / 144) * (end111 - start111) + start111;
        float actualstart222 = ((expandHeight - 1136) / 144) * (end222 - start222) + start222;

        Transform t111 = transform.Find("Container/topbg/mianfei/jiemi_mianfei_light/k_lizi (2)/k_lizi2");
        t111.localScale = new Vector3(actualstart111, t111.localScale.y, t111.localScale.z);
        Transform t222 = transform.Find("Container/topbg/mianfei/jiemi_mianfei_light/k_lizi (2)/k_l");
        t222.localScale = new Vector3(actualstart222, t222.localScale.y, t222.localScale.z);

        float start1111 = 1.03f;
        float start2222 = 1.04f;

        float end1111 = 0.940f + 0.01f;
        float end2222 = 0.940f + 0.01f;

        float actualstart1111 = ((expandHeight - 1136) / 144) * (end1111 - start1111) + start1111;
        float actualstart2222 = ((expandHeight - 1136) / 144) * (end2222 - start2222) + start2222;

        Transform t1111 = transform.Find("Container/topbg/mianfei/jiemi_mianfei_light/k_lizi (3)/k_lizi2");
        t1111.localScale = new Vector3(actualstart1111, t1111.localScale.y, t1111.localScale.z);
        Transform t2222 = transform.Find("Container/topbg/mianfei/jiemi_mianfei_light/k_lizi (3)/k_l");
        t2222.localScale = new Vector3(actualstart2222, t2222.localScale.y, t2222.localScale.z);
    }
}
