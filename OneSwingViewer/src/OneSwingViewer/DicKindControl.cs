/*
 * Keeps one shared table that sorts dictionary book-type numbers into categories, and uses it to
 * pick the osw file names of search-result contents in a chosen category. getInstance creates the
 * single instance under a lock. The private constructor fills the table once. getOswListInCategory
 * looks up the category's number list and keeps each content whose book type is in it.
 */
using System;
using System.Collections.Generic;
using JETKW_NAME_SPACE;

namespace OneSwingViewer
{
  // 辞書の種類毎に処理する（ＢｏｏｋＴｙｐｅなど）
  public class DicKindControl
  {
    private static DicKindControl dkc = null;
    private static object lockObj = new Object();

    private List<DicKindInfo> kindList;

    public static DicKindControl getInstance()
    {
      // The null check sits inside the lock, so two threads calling this at the same time for the
      // first time still build only one instance.
      lock (lockObj)
      {
        if (dkc == null)
        {
          dkc = new DicKindControl();
        }
      }

      return dkc;
    }

    private DicKindControl()
    {
      // Each category gets one entry here. A lookup uses the first entry whose category matches.
      kindList = new List<DicKindInfo>();

      DicKindInfo kokugo = new DicKindInfo();
      kokugo.Category = DICKINDCATEGORY.KOKUGO;
      kokugo.CategoryNumList = new List<int>();
      kokugo.CategoryNumList.Add(0);
      kokugo.CategoryNumList.Add(16);
      kindList.Add(kokugo);

      DicKindInfo eigo = new DicKindInfo();
      eigo.Category = DICKINDCATEGORY.EIGO;
      eigo.CategoryNumList = new List<int>();
      eigo.CategoryNumList.Add(32);
      eigo.CategoryNumList.Add(48);
      kindList.Add(eigo);

      DicKindInfo hyakka = new DicKindInfo();
      hyakka.Category = DICKINDCATEGORY.HYAKKA;
      hyakka.CategoryNumList = new List<int>();
      hyakka.CategoryNumList.Add(64);
      hyakka.CategoryNumList.Add(80);
      hyakka.CategoryNumList.Add(96);
      hyakka.CategoryNumList.Add(112);
      hyakka.CategoryNumList.Add(128);
      hyakka.CategoryNumList.Add(240);
      kindList.Add(hyakka);

      // 独自に定義した辞書の分類（外国語辞書群）
      DicKindInfo gaikokugo = new DicKindInfo();
      // GAIKOKUGO has no explicit enum value, so it follows HYAKKA = 2 and becomes 3. Its numbers
      // do not include EIGO's 32 or 48, so an EIGO query never returns these books.
      gaikokugo.Category = DICKINDCATEGORY.GAIKOKUGO;
      gaikokugo.CategoryNumList = new List<int>();
      gaikokugo.CategoryNumList.Add(33);
      gaikokugo.CategoryNumList.Add(34);
      gaikokugo.CategoryNumList.Add(36);
      gaikokugo.CategoryNumList.Add(37);
      gaikokugo.CategoryNumList.Add(38);
      gaikokugo.CategoryNumList.Add(39);
      gaikokugo.CategoryNumList.Add(40);
      gaikokugo.CategoryNumList.Add(41);
      gaikokugo.CategoryNumList.Add(47);
      gaikokugo.CategoryNumList.Add(50);
      gaikokugo.CategoryNumList.Add(51);
      gaikokugo.CategoryNumList.Add(52);
      gaikokugo.CategoryNumList.Add(53);
      gaikokugo.CategoryNumList.Add(54);
      gaikokugo.CategoryNumList.Add(55);
      gaikokugo.CategoryNumList.Add(56);
      gaikokugo.CategoryNumList.Add(57);
      gaikokugo.CategoryNumList.Add(58);
      gaikokugo.CategoryNumList.Add(63);
      kindList.Add(gaikokugo);
    }


    // 検索結果の中で、指定した辞書分類の辞書群のoswファイル名を取ってくる
    public List<string> getOswListInCategory(List<CContent> contents, DICKINDCATEGORY category)
    {
      List<string> retList = new List<string>();

      // If the category has no entry in the table, dkInfo stays null and an empty list is
      // returned.
      DicKindInfo dkInfo = null;
      foreach (DicKindInfo info in kindList)
      {
        if (category == info.Category)
        {
          dkInfo = info;
          break;
        }
      }

      if (dkInfo != null)
      {
        // indexの情報にあるか探す
        foreach (CContent content in contents)
        {
          // The break adds each content at most once, and results keep the order of contents. For
          // example, book type 16 asked for as KOKUGO fails on 0, matches 16 and is added.
          // Duplicate contents still give duplicate names.
          foreach (int type in dkInfo.CategoryNumList)
          {
            if (type == content.getBookType())
            {
              retList.Add(content.getOswFileName());
              break;
            }
          }
        }
      }
      return retList;
    }
  }

  // 辞書の種類情報（ＢｏｏｋＴｙｐｅなど）
  public class DicKindInfo
  {

    private DICKINDCATEGORY category;
    public DICKINDCATEGORY Category
    {
        get { return category; }
        set { category = value; }
    }
    
    /// <summary>
    /// The constructor replaces this default list through the setter.
    /// </summary>
    private List<int> categoryNumList = new List<int>();
    public List<int> CategoryNumList
    {
        get { return categoryNumList; }
        set { categoryNumList = value; }
    }

  }

  // 辞書の種類（プリセットの "0"/"1"/"2" と同じ番号）
  public enum DICKINDCATEGORY { KOKUGO = 0, EIGO = 1, HYAKKA = 2, GAIKOKUGO }
}
