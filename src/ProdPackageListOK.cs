/*
 * ProdPackageListOK carries category and res_id plus a list of PackageList rows, each with
 * prod_id, prod_nm, currency, price, sale_price, sale_per, req_lvl and item_grade.
 */
using System.Collections.Generic;

public class PackageList {
  public PackageList() {
  }
  public string prod_id { get; set; }
  public string prod_nm { get; set; }
  public string currency { get; set; }
  /// <summary>
  /// A string, like sale_price and sale_per, so parse it before any arithmetic.
  /// </summary>
  public string price { get; set; }
  public string sale_price { get; set; }
  public string sale_per { get; set; }
  public string req_lvl { get; set; }
  public string item_grade { get; set; }
}

public class ProdPackageListOK {
  public ProdPackageListOK() {
  }
  public string category { get; set; }
  public string res_id { get; set; }
  public List<PackageList> package_list { get; set; }
}
