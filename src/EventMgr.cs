using System.Collections.Generic;
using UnityEngine;
//管理事件注册类

public class EventMgr : UnitySingleton<EventMgr> {
    // 声明事件处理回调
    public delegate void event_handler(string event_name, object udata);

    // 保存事件消息接收者的存储字典
    Dictionary<string, event_handler> dic = new Dictionary<string, event_handler>();

    public void init()
    {

    }
}
