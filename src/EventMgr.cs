/*
 * Routes named events to handlers. Each name maps to one multicast delegate: add_event_listener
 * grows it, remove_event_listener shrinks it, and dispatch_event invokes it with the name and a
 * payload object.
 */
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

    // 注册事件
    public void add_event_listener(string event_name, event_handler h)
    {
        if (dic.ContainsKey(event_name))
        {
            // Adding the same handler twice makes it run twice per dispatch.
            dic[event_name] += h;
        }
        else
        {
            dic.Add(event_name, h);
        }
    }

    // 注销事件
    public void remove_event_listener(string event_name, event_handler h)
    {
        if (!dic.ContainsKey(event_name))
        {
            return;
        }
        dic[event_name] -= h;
        // Drops the key once the last handler is gone; otherwise dispatch would try to invoke a
        // null delegate.
        if (dic[event_name] == null)
        {
            dic.Remove(event_name);
        }
    }

    // 派发事件
    public void dispatch_event(string event_name, object udata)
    {
        event_handler h;
        if (dic.TryGetValue(event_name, out h))
        {
            // Handlers run in the order they were added, and an exception in one stops the rest.
            // Names with no handlers are ignored.
            h(event_name, udata);
        }
    }
}
