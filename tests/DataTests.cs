/*
 * Checks the data layer on its own, with no frames run: key-value storage through PlayerPrefsMgr
 * and GameData.saveData, the language LanguageMgr starts in, the rules of the save model (GData,
 * DMap, DClassRoom) and low-byte-first reads in data_viewer. Each test builds its objects directly
 * and asserts on them at once.
 */
using System.Collections.Generic;
using Xunit;

public class DataTests : SceneTest
{
    [Fact]
    public void KeyValueStorageOutlivesARead()
    {
        GameData gameData = Add<GameData>("Managers");
        PlayerPrefsMgr.SetString("name", "school");
        PlayerPrefsMgr.SetInt("level", 7);
        PlayerPrefsMgr.SetFloat("speed", 1.5f);
        // saveData stores under the key it is given, so the same text reads back below through
        // PlayerPrefsMgr.GetString.
        gameData.saveData("game_data", "{}");

        Assert.Equal("school", PlayerPrefsMgr.GetString("name"));
        Assert.Equal(7, PlayerPrefsMgr.GetInt("level"));
        Assert.Equal(1.5f, PlayerPrefsMgr.GetFloat("speed"));
        Assert.Equal("{}", PlayerPrefsMgr.GetString("game_data"));
        // A key that was never set reads as -1 from GetInt, not 0.
        Assert.Equal(-1, PlayerPrefsMgr.GetInt("missing"));
    }

    [Fact]
    public void LanguageStartsInChinese()
    {
        Assert.Equal(PRIBEVANLanguage.Chinese, Add<LanguageMgr>("Managers").CurrLanguage);
    }

    [Fact]
    public void SaveModelRules()
    {
        DClassRoom room = new DClassRoom
        {
            buildItemList = new Dictionary<string, DItem>(),
            buildingItemList = new Dictionary<string, DBuild> { { "b1", new DBuild() } },
            ExtraGoldDic = new Dictionary<string, double>(),
        };
        DMap map = new DMap { VipNum = 2, VipNum_1 = 3, studentCount = 10, studentSpecialMaxCount = 2,
            roomList = new Dictionary<int, DClassRoom> { { 1, new DClassRoom { buildItemList = new Dictionary<string, DItem>() } }, { 2, room } } };
        // CurMapLayer indexes map from zero: layer 1 picks the second DMap, which getCurMap must
        // return.
        GData gdata = new GData { CurMapLayer = 1, map = new DMap[] { new DMap(), map } };

        Assert.Same(map, gdata.getCurMap());
        // VipNum 2 plus VipNum_1 3 gives 5.
        Assert.Equal(5, map.GetVipCount());
        // studentCount 10 plus studentSpecialMaxCount 2 gives 12.
        Assert.Equal(12, map.GetStudentCount());

        room.SetOrAddExtraGold("desk", 1);
        // A second call for the same key replaces the value rather than adding to it: 1 then 4
        // leaves 4.
        room.SetOrAddExtraGold("desk", 4);
        Assert.Equal(4, room.ExtraGoldDic["desk"]);

        room.deleteBuilding("b1");
        // Deleting a key that is already gone must not throw.
        room.deleteBuilding("b1");
        Assert.Empty(room.buildingItemList);

        // getBuild finds an item in the buildItemList of any room, here the second one; before the
        // item is added it returns null.
        Assert.Null(map.getBuild("Library"));
        DItem library = new DItem();
        room.buildItemList["Library"] = library;
        Assert.Same(library, map.getBuild("Library"));
    }

    [Fact]
    public void BytesReadLowByteFirst()
    {
        byte[] data = new byte[4];
        // Bytes 0x34 then 0x12 written at offset 1 read back as 0x1234.
        data_viewer.write_bytes(data, 1, new byte[] { 0x34, 0x12 });
        Assert.Equal(0x1234, data_viewer.read_ushort_le(data, 1));
    }
}
