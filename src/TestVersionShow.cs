/*
 * Supplies a fixed two-line label as the text for BaseTxtUpdateShow.
 */
using UnityEngine;

public class TestVersionShow : BaseTxtUpdateShow
{
    protected override string GetStr()
    {
        return "测试版\nTest Version V0.1";
    }
}
