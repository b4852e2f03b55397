/*
 * Enumerations for payment results, return codes, subscription scenes and OAuth types; no member
 * sets an explicit value, so each takes its declaration position starting at zero.
 */
namespace Sellaro.WechatMP;

public enum PaymentResult { SUCCESS, FAIL }
public enum ReturnCode { SUCCESS, FAIL }

public enum SubscribeScene
{
    ADD_SCENE_SEARCH,
    ADD_SCENE_ACCOUNT_MIGRATION,
    ADD_SCENE_PROFILE_CARD,
    ADD_SCENE_QR_CODE,
    ADD_SCENEPROFILE,
    ADD_SCENE_PROFILE_ITEM,
    ADD_SCENE_PAID,
    ADD_SCENE_OTHERS
}

public enum WeiXinOAuthType
{
    Base,
    UserInfo,
};
