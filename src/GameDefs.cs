public enum EObjectType
{
    ITEM = 1,
    HERO = 2,
    GOLD = 3, //金币
    DIAMOND = 4, //钻石
    HONOR = 5, //荣誉
    PLAYER_EXP = 6, //玩家经验

};

public enum UseType
{
    DefaultType = 1,  //默认类型,和服务器保持一致
    Resignation = 2,  //战斗认输消耗
    ArenaClearCD = 3,  //竞技场清除CD
    ArenaChange = 4,  //竞技场更换对手
    TributeRefresh = 5,  //充值刷新朝贡
    TributeSpeedUp = 6,  //加速
    BanditResearch = 7,  //流寇侦查
    BanditKill = 8,  //流寇战斗
    BanditSearch = 9,  //流寇搜索
    ShopRefresh = 10,  //商店刷新
    TongQueTai = 11,  //铜雀台刷新
    ChangeSkill = 12,  //更换龙心技能
}
