/*
 * ProdPackageItemListOK carries category and res_id plus a list of PackageItemList rows, each with
 * item_id, k_name, e_name, req_lvl, item_grade and qty, all strings.
 */
using System.Collections.Generic;

public class PackageItemList {
  public PackageItemList() {
  }
  public string item_id { get; set; }
  public string k_name { get; set; }
  public string e_name { get; set; }
  public string req_lvl { get; set; }
  public string item_grade { get; set; }
  public string qty { get; set; }
}

public class ProdPackageItemListOK {
  public ProdPackageItemListOK() {
  }
  public string category { get; set; }
  public string res_id { get; set; }
  public List<PackageItemList> item_list { get; set; }
}
