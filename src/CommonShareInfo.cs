/// <summary>
/// Plain share payload: link, title, description, icon link and a friend-target flag.
/// </summary>
public class CommonShareInfo  {//分享信息

public	string shareUrl;
public	string title;
public	string description;
public	string iconUrl;
public	bool isToFriend;

}
