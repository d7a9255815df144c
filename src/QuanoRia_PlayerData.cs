/// <summary>
/// 玩家数据：目前是登录前取到的公告
/// </summary>
public class QuanoRia_PlayerData
{
    private string _noticeStr = "";

    /// <summary>
    /// Whether the notice is shown.
    /// </summary>
    public bool NoticeSwitch { get; set; }

    public void setNoticeStr(string str)
    {
        _noticeStr = str ?? "";
    }

    /// <summary>
    /// 清除数据
    /// </summary>
    public void ClearData()
    {
        _noticeStr = "";
        NoticeSwitch = false;
    }
}
