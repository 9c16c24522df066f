-- =====================================================================
-- lannorio shop platform: MariaDB schema (tables + the 101 stored
-- procedures the C# code names).
--
-- Load into an empty (or already loaded) database:
--     mysql -uroot lannorio < schema.sql
-- The file is idempotent: CREATE TABLE IF NOT EXISTS and
-- CREATE OR REPLACE PROCEDURE throughout.
--
-- Procedures are called through the SqlClient stand-in by parameter
-- NAME, so parameter names are exactly those the C# code writes
-- (without '@', trailing spaces trimmed).  Inside procedures every
-- column is qualified with a table alias, because an unqualified name
-- equal to a parameter name means the parameter.
--
-- The procedures are created under a non-strict sql_mode (they keep the
-- mode they were created with): a string longer than a parameter's
-- declared size is cut to that size, as SqlClient does with
-- SqlParameter.Size, instead of failing with "Data too long".
-- =====================================================================

SET NAMES utf8mb4;
ALTER DATABASE CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
SET SESSION sql_mode = 'ERROR_FOR_DIVISION_BY_ZERO,NO_ENGINE_SUBSTITUTION';

-- ---------------------------------------------------------------------
-- Tables
-- ---------------------------------------------------------------------

-- Customers (shoppers).  Password is stored as the code passes it.
CREATE TABLE IF NOT EXISTS Users (
    UserID        INT NOT NULL AUTO_INCREMENT,
    UserName      VARCHAR(100) NOT NULL,
    Password      VARCHAR(100) NOT NULL DEFAULT '',
    Name          VARCHAR(100) NOT NULL DEFAULT '',
    contactmethod VARCHAR(1000) NOT NULL DEFAULT '',
    RegDate       DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    PRIMARY KEY (UserID),
    UNIQUE KEY uq_Users_UserName (UserName)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Shops (one per shop owner login).
--   iftry      'try' = on trial (may log in for 7 days from thedate),
--              'notry' = paying (pays 0.3 a day from MoneyDate out of shopMoney).
--   shopmodule chosen page template, e.g. 'ShopModules/Module1.aspx'.
--   password   MD5 hex, upper case (Common.Connetction.Encrypt(..,1)).
CREATE TABLE IF NOT EXISTS shop (
    id             INT NOT NULL AUTO_INCREMENT,
    username       VARCHAR(50)  NOT NULL,
    password       VARCHAR(64)  NOT NULL DEFAULT '',
    shopname       VARCHAR(100) NOT NULL DEFAULT '',
    shopkind       VARCHAR(50)  NOT NULL DEFAULT '',
    sheng          VARCHAR(50)  NOT NULL DEFAULT '',
    telephone      VARCHAR(50)  NOT NULL DEFAULT '',
    email          VARCHAR(100) NOT NULL DEFAULT '',
    contractpeople VARCHAR(50)  NOT NULL DEFAULT '',
    iftry          VARCHAR(15)  NOT NULL DEFAULT 'try',
    thedate        DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP,
    MoneyDate      DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP,
    shopMoney      DECIMAL(19,4) NOT NULL DEFAULT 0,
    shopmodule     VARCHAR(100) NULL,
    shopbackcolor  VARCHAR(20)  NULL,
    shopimg        VARCHAR(100) NULL,
    shopdescript   TEXT         NULL,
    shopzhaopin    TEXT         NULL,
    shopAdimg      VARCHAR(100) NULL,
    shopAdtitle    VARCHAR(100) NULL,
    specialadtitle VARCHAR(100) NULL,
    findpasswenti  VARCHAR(100) NULL,
    findpasshuidai VARCHAR(100) NULL,
    PRIMARY KEY (id),
    UNIQUE KEY uq_shop_username (username),
    KEY ix_shop_shopkind (shopkind)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Products; shopkind is copied from the owner's shop on insert.
CREATE TABLE IF NOT EXISTS product (
    productid       INT NOT NULL AUTO_INCREMENT,
    shopid          INT NOT NULL,
    productName     VARCHAR(100) NOT NULL DEFAULT '',
    productDescript VARCHAR(1000) NOT NULL DEFAULT '',
    productPrice    DECIMAL(19,4) NOT NULL DEFAULT 0,
    kuchunliang     VARCHAR(20)  NOT NULL DEFAULT '',
    imgUrl          VARCHAR(100) NOT NULL DEFAULT '',
    shopkind        VARCHAR(50)  NOT NULL DEFAULT '',
    thedate         DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    PRIMARY KEY (productid),
    KEY ix_product_shopid (shopid),
    KEY ix_product_shopkind (shopkind)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Shopping cart lines.  CartID is the IStore_CartID cookie value for an
-- anonymous shopper, or the customer's UserID once logged in.
CREATE TABLE IF NOT EXISTS ShoppingCart (
    RecordID    INT NOT NULL AUTO_INCREMENT,
    CartID      VARCHAR(50) NOT NULL,
    GoodsID     INT NOT NULL,
    Quantity    INT NOT NULL DEFAULT 1,
    DateCreated DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    PRIMARY KEY (RecordID),
    UNIQUE KEY uq_cart_line (CartID, GoodsID),
    KEY ix_cart_goods (GoodsID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Orders and their lines (price, name and shop kept as ordered).
CREATE TABLE IF NOT EXISTS Orders (
    OrderID   INT NOT NULL AUTO_INCREMENT,
    UserID    INT NOT NULL,
    OrderDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    PRIMARY KEY (OrderID),
    KEY ix_orders_user (UserID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS OrderDetails (
    OrderID     INT NOT NULL,
    GoodsID     INT NOT NULL,
    shopid      INT NOT NULL,
    productName VARCHAR(100) NOT NULL DEFAULT '',
    Quantity    INT NOT NULL DEFAULT 1,
    UnitCost    DECIMAL(19,4) NOT NULL DEFAULT 0,
    PRIMARY KEY (OrderID, GoodsID),
    KEY ix_od_shop (shopid),
    KEY ix_od_goods (GoodsID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Messages: customer -> shop (also a customer's reply to a shop).
CREATE TABLE IF NOT EXISTS shopMsg (
    Msgid   INT NOT NULL AUTO_INCREMENT,
    shopid  INT NOT NULL,
    userid  INT NOT NULL,
    msg     TEXT NOT NULL,
    msgtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    PRIMARY KEY (Msgid),
    KEY ix_shopmsg_shop (shopid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Messages: shop -> customer.
CREATE TABLE IF NOT EXISTS customShopMsg (
    Msgid   INT NOT NULL AUTO_INCREMENT,
    shopid  INT NOT NULL,
    userid  INT NOT NULL,
    msg     TEXT NOT NULL,
    msgtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    PRIMARY KEY (Msgid),
    KEY ix_csm_user (userid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Messages: customer -> customer (replies to purchase requests and to
-- other customers' messages).
CREATE TABLE IF NOT EXISTS customCustomMsg (
    Msgid      INT NOT NULL AUTO_INCREMENT,
    fromuserid INT NOT NULL,
    touserid   INT NOT NULL,
    title      VARCHAR(200) NOT NULL DEFAULT '',
    msg        TEXT NOT NULL,
    msgtime    DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    PRIMARY KEY (Msgid),
    KEY ix_ccm_to (touserid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Purchase requests (qiugou) posted by customers, per shop kind.
CREATE TABLE IF NOT EXISTS qiugouMsg (
    msgid   INT NOT NULL AUTO_INCREMENT,
    userid  INT NOT NULL,
    title   VARCHAR(200) NOT NULL DEFAULT '',
    context TEXT NOT NULL,
    inkind  VARCHAR(50) NOT NULL DEFAULT '',
    msgtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    PRIMARY KEY (msgid),
    KEY ix_qiugou_kind (inkind)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Messages: shop owner -> site admin.  shopername = shop username.
CREATE TABLE IF NOT EXISTS adminMsg (
    Msgid      INT NOT NULL AUTO_INCREMENT,
    shopername VARCHAR(50) NOT NULL,
    msgdetail  TEXT NOT NULL,
    msgtime    DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    PRIMARY KEY (Msgid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Black list of client IPs that already used a trial shop.
CREATE TABLE IF NOT EXISTS heimingdan (
    id      INT NOT NULL AUTO_INCREMENT,
    userip  VARCHAR(50) NOT NULL,
    thedate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    PRIMARY KEY (id),
    UNIQUE KEY uq_heimingdan_ip (userip)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;


DELIMITER //

-- =====================================================================
-- Shop registration, login, trial and money rules
-- =====================================================================

-- Trial shop (shopregister2 without Session["notry"]).
CREATE OR REPLACE PROCEDURE openshop_addshop(
    IN username VARCHAR(20), IN password VARCHAR(32), IN shopname VARCHAR(30),
    IN shopkind VARCHAR(10), IN sheng VARCHAR(10), IN telephone CHAR(20),
    IN email VARCHAR(30), IN contractpeople VARCHAR(10))
BEGIN
    INSERT INTO shop (username, password, shopname, shopkind, sheng, telephone,
                      email, contractpeople, iftry, thedate, MoneyDate, shopMoney)
    VALUES (username, password, shopname, shopkind, sheng, telephone,
            email, contractpeople, 'try', NOW(), NOW(), 0);
END//

-- Paying shop (shopregister2 with Session["notry"]): starts with no money.
CREATE OR REPLACE PROCEDURE openshop_addshop2(
    IN username VARCHAR(20), IN password VARCHAR(32), IN shopname VARCHAR(30),
    IN shopkind VARCHAR(10), IN sheng VARCHAR(10), IN telephone CHAR(20),
    IN email VARCHAR(30), IN contractpeople VARCHAR(10))
BEGIN
    INSERT INTO shop (username, password, shopname, shopkind, sheng, telephone,
                      email, contractpeople, iftry, thedate, MoneyDate, shopMoney)
    VALUES (username, password, shopname, shopkind, sheng, telephone,
            email, contractpeople, 'notry', NOW(), NOW(), 0);
END//

-- Row when the shop user name is taken.
CREATE OR REPLACE PROCEDURE openshop_checkifhavename(IN name CHAR(15))
BEGIN
    SELECT s.id FROM shop s WHERE s.username = name;
END//

-- Row when the IP is on the black list.
CREATE OR REPLACE PROCEDURE openshop_getheimingdang(IN userip VARCHAR(15))
BEGIN
    SELECT h.userip FROM heimingdan h WHERE h.userip = userip;
END//

CREATE OR REPLACE PROCEDURE lannorio_insertheimidang(IN hemingdan VARCHAR(15))
BEGIN
    INSERT IGNORE INTO heimingdan (userip, thedate) VALUES (hemingdan, NOW());
END//

-- Row when user name + (hashed) password match.
CREATE OR REPLACE PROCEDURE lannorio_checkshopowner(IN username VARCHAR(20), IN password VARCHAR(32))
BEGIN
    SELECT s.id FROM shop s
    WHERE s.username = username AND s.password = password COLLATE utf8mb4_bin;
END//

-- Row when the shop is on trial.
CREATE OR REPLACE PROCEDURE lannorio_checkshopowneriftry(IN username VARCHAR(20))
BEGIN
    SELECT s.id FROM shop s WHERE s.username = username AND s.iftry = 'try';
END//

-- Row when the trial is still running (less than 7 days since thedate).
CREATE OR REPLACE PROCEDURE lannorio_checktrydate(IN username VARCHAR(20))
BEGIN
    SELECT s.id FROM shop s
    WHERE s.username = username AND s.iftry = 'try'
      AND DATEDIFF(NOW(), s.thedate) < 7;
END//

-- Row when a paying shop still has money left (0.3 a day since MoneyDate).
CREATE OR REPLACE PROCEDURE lannorio_checknotrydate(IN username VARCHAR(20))
BEGIN
    SELECT s.id FROM shop s
    WHERE s.username = username
      AND s.shopMoney - 0.3 * DATEDIFF(NOW(), s.MoneyDate) > 0;
END//

-- Money left now (never below 0).
CREATE OR REPLACE PROCEDURE ManageShop_shopergetshoperMoney(IN username VARCHAR(20), OUT money DECIMAL(19,4))
BEGIN
    SET money = 0;
    SELECT GREATEST(s.shopMoney - 0.3 * DATEDIFF(NOW(), s.MoneyDate), 0)
      INTO money
      FROM shop s WHERE s.username = username;
    SET money = IFNULL(money, 0);
END//

-- Admin tops up a shop: what is left is settled as of now, the money is
-- added, and the shop becomes a paying shop (iftry 'notry').
CREATE OR REPLACE PROCEDURE admin_AddshoperMoney(IN money DECIMAL(19,4), IN username VARCHAR(20))
BEGIN
    UPDATE shop s
       SET s.shopMoney = CASE WHEN s.iftry = 'try' THEN 0
                              ELSE GREATEST(s.shopMoney - 0.3 * DATEDIFF(NOW(), s.MoneyDate), 0)
                         END + IFNULL(money, 0),
           s.MoneyDate = NOW(),
           s.iftry = 'notry'
     WHERE s.username = username;
END//

-- Money record of one shop.
CREATE OR REPLACE PROCEDURE admin_getshoperMoney(IN username VARCHAR(20))
BEGIN
    SELECT s.id, s.username, s.shopname, s.iftry, s.thedate, s.MoneyDate, s.shopMoney,
           GREATEST(s.shopMoney - 0.3 * DATEDIFF(NOW(), s.MoneyDate), 0) AS RemainMoney
      FROM shop s WHERE s.username = username;
END//

-- =====================================================================
-- Shop owner: password, password protection, template, look
-- =====================================================================

CREATE OR REPLACE PROCEDURE ManageShop_updatepass(IN shopuser VARCHAR(20), IN password VARCHAR(32))
BEGIN
    UPDATE shop s SET s.password = password WHERE s.username = shopuser;
END//

CREATE OR REPLACE PROCEDURE ManageShop_passwordprotect(IN myusername VARCHAR(20), IN wenti VARCHAR(50), IN huida VARCHAR(50))
BEGIN
    UPDATE shop s SET s.findpasswenti = wenti, s.findpasshuidai = huida
     WHERE s.username = myusername;
END//

-- Row when question and answer match those the owner set.
CREATE OR REPLACE PROCEDURE ManageShop_checkfindpass(IN username VARCHAR(20), IN findpasswenti VARCHAR(50), IN findpasshuidai VARCHAR(50))
BEGIN
    SELECT s.id FROM shop s
    WHERE s.username = username
      AND s.findpasswenti = findpasswenti
      AND s.findpasshuidai = findpasshuidai;
END//

CREATE OR REPLACE PROCEDURE ManageShop_findpassupdatepass(IN myusername VARCHAR(20), IN mypass VARCHAR(32))
BEGIN
    UPDATE shop s SET s.password = mypass WHERE s.username = myusername;
END//

CREATE OR REPLACE PROCEDURE ManageShop_selectModule(IN shopModle VARCHAR(30), IN username VARCHAR(20))
BEGIN
    UPDATE shop s SET s.shopmodule = shopModle WHERE s.username = username;
END//

-- '' when no template chosen yet.
CREATE OR REPLACE PROCEDURE ManageShop_checkifselectmodule(IN username VARCHAR(20), OUT ret VARCHAR(30))
BEGIN
    SET ret = '';
    SELECT IFNULL(s.shopmodule, '') INTO ret FROM shop s WHERE s.username = username;
    SET ret = IFNULL(ret, '');
END//

CREATE OR REPLACE PROCEDURE ManageShop_getshopmodule(IN username VARCHAR(20), OUT shopmodule VARCHAR(30))
BEGIN
    SET shopmodule = NULL;
    SELECT s.shopmodule INTO shopmodule FROM shop s WHERE s.username = username;
END//

-- The shop's page (template + '?id=' + shop id, '' while no template is
-- chosen) and its id.  url is wider than the code's 30 so that the link
-- for shop ids of 3 digits and more is not cut.
CREATE OR REPLACE PROCEDURE ManageShop_getshopuserdetails(IN username VARCHAR(20), OUT url VARCHAR(100), OUT id INT)
BEGIN
    SET url = NULL, id = NULL;
    SELECT IF(IFNULL(s.shopmodule, '') = '', '', CONCAT(s.shopmodule, '?id=', s.id)), s.id
      INTO url, id
      FROM shop s WHERE s.username = username;
END//

CREATE OR REPLACE PROCEDURE ManageShop_updatecolor(IN username VARCHAR(20), IN color VARCHAR(10))
BEGIN
    UPDATE shop s SET s.shopbackcolor = color WHERE s.username = username;
END//

CREATE OR REPLACE PROCEDURE ManageShop_getshopbackcolor(IN username VARCHAR(20), OUT shopbackcolor VARCHAR(10))
BEGIN
    SET shopbackcolor = NULL;
    SELECT s.shopbackcolor INTO shopbackcolor FROM shop s WHERE s.username = username;
END//

CREATE OR REPLACE PROCEDURE shopmodules_getshopbackcolor(IN shopid INT, OUT shopbackcolor VARCHAR(10))
BEGIN
    SET shopbackcolor = NULL;
    SELECT s.shopbackcolor INTO shopbackcolor FROM shop s WHERE s.id = shopid;
END//

-- Company picture: returns the previous file name, stores the new one.
CREATE OR REPLACE PROCEDURE manageproduct_updatecompimg(IN username VARCHAR(20), IN imgurl VARCHAR(50), OUT img VARCHAR(50))
BEGIN
    SET img = '';
    SELECT IFNULL(s.shopimg, '') INTO img FROM shop s WHERE s.username = username;
    UPDATE shop s SET s.shopimg = imgurl WHERE s.username = username;
END//

CREATE OR REPLACE PROCEDURE manageproduct_getcompimg(IN username VARCHAR(20), OUT img VARCHAR(50))
BEGIN
    SET img = '';
    SELECT IFNULL(s.shopimg, '') INTO img FROM shop s WHERE s.username = username;
END//

CREATE OR REPLACE PROCEDURE manageproduct_getcompDescript(IN username VARCHAR(20), OUT compdescript VARCHAR(500))
BEGIN
    SET compdescript = NULL;
    SELECT s.shopdescript INTO compdescript FROM shop s WHERE s.username = username;
END//

CREATE OR REPLACE PROCEDURE manageproduct_updatecompdescript(IN username VARCHAR(20), IN compdescript VARCHAR(500))
BEGIN
    UPDATE shop s SET s.shopdescript = compdescript WHERE s.username = username;
END//

CREATE OR REPLACE PROCEDURE ManageShop_getcompzhaopin(IN username VARCHAR(20), OUT zhaopin VARCHAR(500))
BEGIN
    SET zhaopin = NULL;
    SELECT s.shopzhaopin INTO zhaopin FROM shop s WHERE s.username = username;
END//

CREATE OR REPLACE PROCEDURE ManageShop_updatecompzhaopin(IN username VARCHAR(20), IN zhaopin VARCHAR(500))
BEGIN
    UPDATE shop s SET s.shopzhaopin = zhaopin WHERE s.username = username;
END//

-- Shop advert (picture + title): returns the previous picture file name.
CREATE OR REPLACE PROCEDURE ManageShop_updateshopAd(IN myusername VARCHAR(20), IN mytitle VARCHAR(15), IN imgurl VARCHAR(25), OUT lastimgurl VARCHAR(25))
BEGIN
    SET lastimgurl = '';
    SELECT IFNULL(s.shopAdimg, '') INTO lastimgurl FROM shop s WHERE s.username = myusername;
    UPDATE shop s SET s.shopAdtitle = mytitle, s.shopAdimg = imgurl WHERE s.username = myusername;
END//

CREATE OR REPLACE PROCEDURE ManageShop_updateshopAd2(IN myusername VARCHAR(20), IN mytitle VARCHAR(15))
BEGIN
    UPDATE shop s SET s.shopAdtitle = mytitle WHERE s.username = myusername;
END//

CREATE OR REPLACE PROCEDURE ManageShop_getshopAddetails(IN username VARCHAR(20), OUT imgsrc VARCHAR(25), OUT Adtitle VARCHAR(15))
BEGIN
    SET imgsrc = NULL, Adtitle = NULL;
    SELECT s.shopAdimg, s.shopAdtitle INTO imgsrc, Adtitle FROM shop s WHERE s.username = username;
END//

-- Special-offer slogan of the shop.
CREATE OR REPLACE PROCEDURE ManageShop_updatespecialproduct2(IN myusername VARCHAR(20), IN adspecialtitle VARCHAR(20))
BEGIN
    UPDATE shop s SET s.specialadtitle = adspecialtitle WHERE s.username = myusername;
END//

CREATE OR REPLACE PROCEDURE ManageShop_getspecialprodutdetails(IN username VARCHAR(20), OUT specialadtitle VARCHAR(20))
BEGIN
    SET specialadtitle = NULL;
    SELECT s.specialadtitle INTO specialadtitle FROM shop s WHERE s.username = username;
END//

-- =====================================================================
-- Shop owner: products
-- =====================================================================

-- The owner's products (productMag DataGrid, DataKeyField productid), newest first.
CREATE OR REPLACE PROCEDURE MagageShop_productMag(IN userName VARCHAR(20))
BEGIN
    SELECT p.productid, p.productName, p.productDescript, p.productPrice,
           p.kuchunliang, p.imgUrl, p.shopkind, p.shopid
      FROM product p JOIN shop s ON s.id = p.shopid
     WHERE s.username = userName
     ORDER BY p.productid DESC;
END//

-- New product of the owner's shop; ret = new productid, 0 when the shop
-- is unknown.
CREATE OR REPLACE PROCEDURE manageproduct_addproduct(
    IN username VARCHAR(20), IN productName VARCHAR(20), IN productDescript VARCHAR(300),
    IN productPrice DECIMAL(19,4), IN kuchunliang CHAR(10), IN imgurl VARCHAR(30), OUT ret INT)
BEGIN
    DECLARE v_shopid INT DEFAULT NULL;
    DECLARE v_kind VARCHAR(50) DEFAULT '';
    SET ret = 0;
    SELECT s.id, s.shopkind INTO v_shopid, v_kind FROM shop s WHERE s.username = username;
    IF v_shopid IS NOT NULL THEN
        INSERT INTO product (shopid, productName, productDescript, productPrice,
                             kuchunliang, imgUrl, shopkind, thedate)
        VALUES (v_shopid, IFNULL(productName, ''), IFNULL(productDescript, ''), IFNULL(productPrice, 0),
                IFNULL(kuchunliang, ''), IFNULL(imgurl, ''), v_kind, NOW());
        SET ret = LAST_INSERT_ID();
    END IF;
END//

-- Update with a new picture: returns the previous picture file name.
CREATE OR REPLACE PROCEDURE manageproduct_updateproduct(
    IN username VARCHAR(20), IN productName VARCHAR(20), IN productDescript VARCHAR(300),
    IN productPrice DECIMAL(19,4), IN kuchunliang CHAR(10), IN productid INT,
    IN imgurl VARCHAR(30), OUT img VARCHAR(30))
BEGIN
    SET img = '';
    SELECT p.imgUrl INTO img
      FROM product p JOIN shop s ON s.id = p.shopid
     WHERE p.productid = productid AND s.username = username;
    UPDATE product p JOIN shop s ON s.id = p.shopid
       SET p.productName = IFNULL(productName, ''), p.productDescript = IFNULL(productDescript, ''),
           p.productPrice = IFNULL(productPrice, 0), p.kuchunliang = IFNULL(kuchunliang, ''),
           p.imgUrl = IFNULL(imgurl, '')
     WHERE p.productid = productid AND s.username = username;
END//

CREATE OR REPLACE PROCEDURE manageproduct_updateproduct2(
    IN username VARCHAR(20), IN productName VARCHAR(20), IN productDescript VARCHAR(300),
    IN productPrice DECIMAL(19,4), IN kuchunliang CHAR(10), IN productid INT)
BEGIN
    UPDATE product p JOIN shop s ON s.id = p.shopid
       SET p.productName = IFNULL(productName, ''), p.productDescript = IFNULL(productDescript, ''),
           p.productPrice = IFNULL(productPrice, 0), p.kuchunliang = IFNULL(kuchunliang, '')
     WHERE p.productid = productid AND s.username = username;
END//

-- Deletes the product (and cart lines holding it); returns its picture.
CREATE OR REPLACE PROCEDURE manageproduct_deleteproduct(IN productid INT, OUT img VARCHAR(30))
BEGIN
    SET img = '';
    SELECT p.imgUrl INTO img FROM product p WHERE p.productid = productid;
    DELETE c FROM ShoppingCart c WHERE c.GoodsID = productid;
    DELETE p FROM product p WHERE p.productid = productid;
END//

CREATE OR REPLACE PROCEDURE manageproduct_showproductdescript(IN productid INT, OUT productDescript VARCHAR(300))
BEGIN
    SET productDescript = NULL;
    SELECT p.productDescript INTO productDescript FROM product p WHERE p.productid = productid;
END//

-- =====================================================================
-- Shop pages (ShopModules/ModuleN.aspx?id=<shop id>, GoodsDetails)
-- =====================================================================

CREATE OR REPLACE PROCEDURE shopmodules_getshopdetail(
    IN shopid INT, OUT bgcolor VARCHAR(10), OUT shopimg VARCHAR(50),
    OUT shopdescript VARCHAR(500), OUT shopzhaoping VARCHAR(500), OUT shopname VARCHAR(30))
BEGIN
    SET bgcolor = NULL, shopimg = NULL, shopdescript = NULL, shopzhaoping = NULL, shopname = NULL;
    SELECT s.shopbackcolor, s.shopimg, s.shopdescript, s.shopzhaopin, s.shopname
      INTO bgcolor, shopimg, shopdescript, shopzhaoping, shopname
      FROM shop s WHERE s.id = shopid;
END//

CREATE OR REPLACE PROCEDURE shopmodules_getshopname(IN shopid INT, OUT shopname VARCHAR(30))
BEGIN
    SET shopname = NULL;
    SELECT s.shopname INTO shopname FROM shop s WHERE s.id = shopid;
END//

-- Products of one shop.
CREATE OR REPLACE PROCEDURE shopmodules_getshopproduct(IN shopid INT)
BEGIN
    SELECT p.productid, p.productName, p.productDescript, p.imgUrl, p.productPrice, p.kuchunliang
      FROM product p WHERE p.shopid = shopid
     ORDER BY p.productid DESC;
END//

CREATE OR REPLACE PROCEDURE shopmodules_getproductdetails(
    IN productid INT, OUT productName VARCHAR(20), OUT productDescript VARCHAR(300),
    OUT productPrice DECIMAL(19,4), OUT imgUrl VARCHAR(30))
BEGIN
    SET productName = NULL, productDescript = NULL, productPrice = NULL, imgUrl = NULL;
    SELECT p.productName, p.productDescript, p.productPrice, p.imgUrl
      INTO productName, productDescript, productPrice, imgUrl
      FROM product p WHERE p.productid = productid;
END//

-- =====================================================================
-- Category pages (shopmain / shopright / PopularGoods), per shop kind
-- =====================================================================

-- Newest shops of a kind (only shops with a chosen template have a page).
CREATE OR REPLACE PROCEDURE Lannorio_getnewshoplist(IN shopkind VARCHAR(10))
BEGIN
    SELECT s.id, s.shopname, CONCAT(s.shopmodule, '?id=', s.id) AS shopurl, s.thedate
      FROM shop s
     WHERE s.shopkind = shopkind AND IFNULL(s.shopmodule, '') <> ''
     ORDER BY s.thedate DESC, s.id DESC
     LIMIT 10;
END//

-- All shops of a kind (left menu).
CREATE OR REPLACE PROCEDURE shopping_getshopmenu(IN shopkind VARCHAR(10))
BEGIN
    SELECT s.id, s.shopname, CONCAT(s.shopmodule, '?id=', s.id) AS shopurl
      FROM shop s
     WHERE s.shopkind = shopkind AND IFNULL(s.shopmodule, '') <> ''
     ORDER BY s.id;
END//

-- Shop adverts of a kind (shops that uploaded an advert picture).
CREATE OR REPLACE PROCEDURE Lannorio_getshopAd(IN shopkind VARCHAR(10))
BEGIN
    SELECT s.id, s.shopname, s.shopAdimg, IFNULL(s.shopAdtitle, '') AS shopAdtitle,
           CONCAT(s.shopmodule, '?id=', s.id) AS shopurl
      FROM shop s
     WHERE s.shopkind = shopkind AND IFNULL(s.shopmodule, '') <> ''
       AND IFNULL(s.shopAdimg, '') <> ''
     ORDER BY s.id DESC
     LIMIT 10;
END//

-- Special-offer slogans (specialadtitle) of the shops of a kind.
CREATE OR REPLACE PROCEDURE Lannorio_getallshopnewPriceProduct(IN shopkind VARCHAR(10))
BEGIN
    SELECT s.id, s.shopname, s.specialadtitle, CONCAT(s.shopmodule, '?id=', s.id) AS shopurl
      FROM shop s
     WHERE s.shopkind = shopkind AND IFNULL(s.shopmodule, '') <> ''
       AND IFNULL(s.specialadtitle, '') <> ''
     ORDER BY s.id DESC
     LIMIT 10;
END//

-- Newest products of a kind.
CREATE OR REPLACE PROCEDURE Lannorio_getallshopnewProduct(IN shopkind VARCHAR(10))
BEGIN
    SELECT p.productid, p.productName, p.imgUrl, p.productPrice, p.shopid, s.shopname
      FROM product p JOIN shop s ON s.id = p.shopid
     WHERE p.shopkind = shopkind
     ORDER BY p.productid DESC
     LIMIT 10;
END//

-- Best sellers of a kind (by quantity ordered).
CREATE OR REPLACE PROCEDURE shopping_MostSoldGoods(IN shopkind VARCHAR(10))
BEGIN
    SELECT p.productid, p.productName, p.imgUrl, p.productPrice,
           CAST(SUM(d.Quantity) AS SIGNED) AS TotalNum
      FROM OrderDetails d JOIN product p ON p.productid = d.GoodsID
     WHERE p.shopkind = shopkind
     GROUP BY p.productid, p.productName, p.imgUrl, p.productPrice
     ORDER BY TotalNum DESC, p.productid DESC
     LIMIT 5;
END//

-- =====================================================================
-- Customers
-- =====================================================================

-- New customer; a taken UserName fails on the unique key (the page
-- catches the error).
CREATE OR REPLACE PROCEDURE shopping_AddUser(
    IN UserName VARCHAR(50), IN Password VARCHAR(50), IN Name VARCHAR(50),
    IN contactmetod VARCHAR(250), OUT UserID INT)
BEGIN
    INSERT INTO Users (UserName, Password, Name, contactmethod, RegDate)
    VALUES (UserName, IFNULL(Password, ''), IFNULL(Name, ''), IFNULL(contactmetod, ''), NOW());
    SET UserID = LAST_INSERT_ID();
END//

-- UserID of the customer, 0 when name/password do not match.
CREATE OR REPLACE PROCEDURE shopping_UserLogin(IN UserName VARCHAR(50), IN Password VARCHAR(50), OUT UserID INT)
BEGIN
    DECLARE v_id INT DEFAULT NULL;
    SELECT u.UserID INTO v_id FROM Users u
     WHERE u.UserName = UserName AND u.Password = Password COLLATE utf8mb4_bin
     LIMIT 1;
    SET UserID = IFNULL(v_id, 0);
END//

CREATE OR REPLACE PROCEDURE UserInfo(
    IN UserID INT, OUT UserName VARCHAR(50), OUT Password VARCHAR(50),
    OUT Name VARCHAR(50), OUT contactmetod VARCHAR(250))
BEGIN
    SELECT u.UserName, u.Password, u.Name, u.contactmethod
      INTO UserName, Password, Name, contactmetod
      FROM Users u WHERE u.UserID = UserID;
END//

CREATE OR REPLACE PROCEDURE ManageShop_getcontactMethod(IN userid INT, OUT name VARCHAR(50), OUT contactmethod VARCHAR(250))
BEGIN
    SET name = NULL, contactmethod = NULL;
    SELECT u.Name, u.contactmethod INTO name, contactmethod FROM Users u WHERE u.UserID = userid;
END//

-- changecustomdetail: myusername is the customer's full name (Name).
CREATE OR REPLACE PROCEDURE shopping_updatecustomdetail(IN costemid INT, IN myusername VARCHAR(50), IN mycontact VARCHAR(250))
BEGIN
    UPDATE Users u SET u.Name = IFNULL(myusername, ''), u.contactmethod = IFNULL(mycontact, '')
     WHERE u.UserID = costemid;
END//

-- Admin removes a customer (and the customer's cart).
CREATE OR REPLACE PROCEDURE admin_deletecostemuser(IN id INT)
BEGIN
    DELETE c FROM ShoppingCart c WHERE c.CartID = CAST(id AS CHAR);
    DELETE u FROM Users u WHERE u.UserID = id;
END//

-- =====================================================================
-- Shopping cart
-- =====================================================================

CREATE OR REPLACE PROCEDURE shopping_AddItemtoShoppingCart(IN GoodsID INT, IN ShoppingCartID VARCHAR(50), IN GoodsQuantity INT)
BEGIN
    IF EXISTS (SELECT 1 FROM product p WHERE p.productid = GoodsID) THEN
        IF EXISTS (SELECT 1 FROM ShoppingCart c WHERE c.CartID = ShoppingCartID AND c.GoodsID = GoodsID) THEN
            UPDATE ShoppingCart c SET c.Quantity = c.Quantity + IFNULL(GoodsQuantity, 1)
             WHERE c.CartID = ShoppingCartID AND c.GoodsID = GoodsID;
        ELSE
            INSERT INTO ShoppingCart (CartID, GoodsID, Quantity, DateCreated)
            VALUES (ShoppingCartID, GoodsID, IFNULL(GoodsQuantity, 1), NOW());
        END IF;
    END IF;
END//

-- Sets the quantity of a line (0 or less removes it).
CREATE OR REPLACE PROCEDURE ManageShop_UpdateShoppingCart(IN ShoppingCartID VARCHAR(50), IN GoodsID INT, IN GoodsQuantity INT)
BEGIN
    IF IFNULL(GoodsQuantity, 0) <= 0 THEN
        DELETE c FROM ShoppingCart c WHERE c.CartID = ShoppingCartID AND c.GoodsID = GoodsID;
    ELSE
        UPDATE ShoppingCart c SET c.Quantity = GoodsQuantity
         WHERE c.CartID = ShoppingCartID AND c.GoodsID = GoodsID;
    END IF;
END//

CREATE OR REPLACE PROCEDURE shopping_RemoveShoppingCartItem(IN ShoppingCartID VARCHAR(50), IN GoodsID INT)
BEGIN
    DELETE c FROM ShoppingCart c WHERE c.CartID = ShoppingCartID AND c.GoodsID = GoodsID;
END//

-- Number of lines in the cart.
CREATE OR REPLACE PROCEDURE shopping_CountShoppingCartItem(IN ShoppingCartID VARCHAR(50), OUT ItemCount INT)
BEGIN
    SELECT COUNT(*) INTO ItemCount
      FROM ShoppingCart c JOIN product p ON p.productid = c.GoodsID
     WHERE c.CartID = ShoppingCartID;
END//

CREATE OR REPLACE PROCEDURE shopping_ShoppingCartTotalCost(IN ShoppingCartID VARCHAR(50), OUT TotalCost DECIMAL(19,4))
BEGIN
    SELECT IFNULL(SUM(p.productPrice * c.Quantity), 0) INTO TotalCost
      FROM ShoppingCart c JOIN product p ON p.productid = c.GoodsID
     WHERE c.CartID = ShoppingCartID;
END//

-- Cart lines (DataKeyField GoodsQuantity, labels GoodsID).
CREATE OR REPLACE PROCEDURE shopmodules_DisplayShoppingCart(IN CartID VARCHAR(50))
BEGIN
    SELECT c.GoodsID, p.productName, p.imgUrl, p.productPrice,
           c.Quantity AS GoodsQuantity,
           p.productPrice * c.Quantity AS ExtendedAmount,
           p.shopid, s.shopname
      FROM ShoppingCart c
      JOIN product p ON p.productid = c.GoodsID
      LEFT JOIN shop s ON s.id = p.shopid
     WHERE c.CartID = CartID
     ORDER BY c.RecordID;
END//

-- Moves the anonymous cart to the customer (quantities of the same
-- product are added up).
CREATE OR REPLACE PROCEDURE shopping_TransplantShoppingCart(IN OldShoppingCartId VARCHAR(50), IN NewShoppingCartId VARCHAR(50))
BEGIN
    IF OldShoppingCartId <> NewShoppingCartId THEN
        UPDATE ShoppingCart n JOIN ShoppingCart o
               ON o.GoodsID = n.GoodsID AND o.CartID = OldShoppingCartId
           SET n.Quantity = n.Quantity + o.Quantity
         WHERE n.CartID = NewShoppingCartId;
        DELETE o FROM ShoppingCart o JOIN ShoppingCart n
               ON n.GoodsID = o.GoodsID AND n.CartID = NewShoppingCartId
         WHERE o.CartID = OldShoppingCartId;
        UPDATE ShoppingCart o SET o.CartID = NewShoppingCartId WHERE o.CartID = OldShoppingCartId;
    END IF;
END//

-- =====================================================================
-- Orders
-- =====================================================================

-- Order from the cart lines at today's prices; the cart is emptied.
-- OrderID = new order id (0 and no order when the cart is empty).
CREATE OR REPLACE PROCEDURE shopping_AddOrder(IN UserID INT, IN ShoppingCartID VARCHAR(50), IN OrderDate DATETIME, OUT OrderID INT)
BEGIN
    DECLARE v_lines INT DEFAULT 0;
    DECLARE v_order INT DEFAULT 0;
    SELECT COUNT(*) INTO v_lines
      FROM ShoppingCart c JOIN product p ON p.productid = c.GoodsID
     WHERE c.CartID = ShoppingCartID;
    IF v_lines > 0 THEN
        INSERT INTO Orders (UserID, OrderDate) VALUES (UserID, IFNULL(OrderDate, NOW()));
        SET v_order = LAST_INSERT_ID();
        INSERT INTO OrderDetails (OrderID, GoodsID, shopid, productName, Quantity, UnitCost)
        SELECT v_order, c.GoodsID, p.shopid, p.productName, c.Quantity, p.productPrice
          FROM ShoppingCart c JOIN product p ON p.productid = c.GoodsID
         WHERE c.CartID = ShoppingCartID;
        DELETE c FROM ShoppingCart c WHERE c.CartID = ShoppingCartID;
    END IF;
    SET OrderID = v_order;
END//

-- A customer's orders.
CREATE OR REPLACE PROCEDURE shopping_ListOrders(IN UserID INT)
BEGIN
    SELECT o.OrderID, o.OrderDate,
           IFNULL(SUM(d.Quantity * d.UnitCost), 0) AS OrderTotalCost,
           COUNT(d.GoodsID) AS ItemCount
      FROM Orders o LEFT JOIN OrderDetails d ON d.OrderID = o.OrderID
     WHERE o.UserID = UserID
     GROUP BY o.OrderID, o.OrderDate
     ORDER BY o.OrderID DESC;
END//

-- Lines of one order of the customer, with its date and total.
CREATE OR REPLACE PROCEDURE shopmodules_OrdersDetail(IN OrderID INT, IN UserID INT, OUT OrderDate DATETIME, OUT OrderTotalCost DECIMAL(19,4))
BEGIN
    SET OrderDate = NULL, OrderTotalCost = NULL;
    SELECT o.OrderDate INTO OrderDate FROM Orders o
     WHERE o.OrderID = OrderID AND o.UserID = UserID;
    IF OrderDate IS NOT NULL THEN
        SELECT IFNULL(SUM(d.Quantity * d.UnitCost), 0) INTO OrderTotalCost
          FROM OrderDetails d WHERE d.OrderID = OrderID;
    END IF;
    SELECT d.GoodsID, d.productName, d.Quantity, d.UnitCost,
           d.Quantity * d.UnitCost AS ExtendedAmount, d.shopid, s.shopname
      FROM OrderDetails d JOIN Orders o ON o.OrderID = d.OrderID
      LEFT JOIN shop s ON s.id = d.shopid
     WHERE d.OrderID = OrderID AND o.UserID = UserID
     ORDER BY d.GoodsID;
END//

-- Orders holding products of the owner's shop (label orderid).
CREATE OR REPLACE PROCEDURE ManageShop_cmpgetorderlist(IN username VARCHAR(20))
BEGIN
    SELECT o.OrderID, o.OrderDate, o.UserID, u.UserName, u.Name,
           COUNT(*) AS ItemCount,
           SUM(d.Quantity * d.UnitCost) AS TotalCost
      FROM Orders o
      JOIN OrderDetails d ON d.OrderID = o.OrderID
      JOIN shop s ON s.id = d.shopid
      LEFT JOIN Users u ON u.UserID = o.UserID
     WHERE s.username = username
     GROUP BY o.OrderID, o.OrderDate, o.UserID, u.UserName, u.Name
     ORDER BY o.OrderID DESC;
END//

-- The owner's lines of one order (label GoodsID).
CREATE OR REPLACE PROCEDURE ManageShop_cmpgetorderDetail(IN username VARCHAR(20), IN orderid INT)
BEGIN
    SELECT d.OrderID, d.GoodsID, d.productName, d.Quantity, d.UnitCost,
           d.Quantity * d.UnitCost AS ExtendedAmount, o.UserID, o.OrderDate
      FROM OrderDetails d
      JOIN Orders o ON o.OrderID = d.OrderID
      JOIN shop s ON s.id = d.shopid
     WHERE d.OrderID = orderid AND s.username = username
     ORDER BY d.GoodsID;
END//

-- Owner removes an order from his list: his lines of it are deleted
-- (an order left without lines is deleted).
CREATE OR REPLACE PROCEDURE ManageShop_MsgRemoveOrderItem(IN orderid INT, IN username VARCHAR(20))
BEGIN
    DELETE d FROM OrderDetails d JOIN shop s ON s.id = d.shopid
     WHERE d.OrderID = orderid AND s.username = username;
    DELETE o FROM Orders o
     WHERE o.OrderID = orderid
       AND NOT EXISTS (SELECT 1 FROM OrderDetails x WHERE x.OrderID = o.OrderID);
END//

CREATE OR REPLACE PROCEDURE ManageShop_MsgRemoveOrderdetailItem(IN goodid INT, IN orderid INT)
BEGIN
    DELETE d FROM OrderDetails d WHERE d.OrderID = orderid AND d.GoodsID = goodid;
    DELETE o FROM Orders o
     WHERE o.OrderID = orderid
       AND NOT EXISTS (SELECT 1 FROM OrderDetails x WHERE x.OrderID = o.OrderID);
END//

-- =====================================================================
-- Messages: customer <-> shop
-- =====================================================================

-- Customer writes to a shop from the shop's page.
CREATE OR REPLACE PROCEDURE shopping_comstemsendmsg(IN shopid INT, IN msg VARCHAR(500), IN userid INT)
BEGIN
    INSERT INTO shopMsg (shopid, userid, msg, msgtime) VALUES (shopid, userid, msg, NOW());
END//

-- Messages to the owner's shop (label Msgid).
CREATE OR REPLACE PROCEDURE ManageShop_getcmpgetmsg(IN username VARCHAR(20))
BEGIN
    SELECT m.Msgid, m.userid, u.UserName, u.Name, m.msg, m.msgtime
      FROM shopMsg m
      JOIN shop s ON s.id = m.shopid
      LEFT JOIN Users u ON u.UserID = m.userid
     WHERE s.username = username
     ORDER BY m.Msgid DESC;
END//

-- Message msgid, when it was written to the shop of shopuser.
CREATE OR REPLACE PROCEDURE ManageShop_cmpgetmsgDetail(IN msgid INT, IN shopuser VARCHAR(30), OUT msg VARCHAR(500))
BEGIN
    SET msg = NULL;
    SELECT m.msg INTO msg FROM shopMsg m JOIN shop s ON s.id = m.shopid
     WHERE m.Msgid = msgid AND s.username = shopuser;
END//

CREATE OR REPLACE PROCEDURE ManageShop_MsgRemoveItem(IN msgid INT)
BEGIN
    DELETE m FROM shopMsg m WHERE m.Msgid = msgid;
END//

-- Owner answers customer message msgid (shopMsg) to the owner's shop: goes to its sender.
CREATE OR REPLACE PROCEDURE ManageShop_sendMsgtoCustemer(IN shopuser VARCHAR(30), IN msg VARCHAR(500), IN msgid INT)
BEGIN
    INSERT INTO customShopMsg (shopid, userid, msg, msgtime)
    SELECT s.id, m.userid, msg, NOW()
      FROM shopMsg m JOIN shop s ON s.username = shopuser AND s.id = m.shopid
     WHERE m.Msgid = msgid;
END//

-- Owner writes to a customer (from an order).
CREATE OR REPLACE PROCEDURE ManageShop_sendMsgtoCustemer2(IN shopuser VARCHAR(30), IN msg VARCHAR(500), IN userid INT)
BEGIN
    INSERT INTO customShopMsg (shopid, userid, msg, msgtime)
    SELECT s.id, userid, msg, NOW() FROM shop s WHERE s.username = shopuser;
END//

-- Shops' messages to the customer (labels Msgid1).
CREATE OR REPLACE PROCEDURE shopping_customgetshopermsg(IN customid INT)
BEGIN
    SELECT m.Msgid, m.shopid, s.shopname, m.msg, m.msgtime
      FROM customShopMsg m LEFT JOIN shop s ON s.id = m.shopid
     WHERE m.userid = customid
     ORDER BY m.Msgid DESC;
END//

CREATE OR REPLACE PROCEDURE shopping_customgetMsg1(IN msgid INT, OUT msg VARCHAR(500))
BEGIN
    SET msg = NULL;
    SELECT m.msg INTO msg FROM customShopMsg m WHERE m.Msgid = msgid;
END//

CREATE OR REPLACE PROCEDURE shopping_customMsgRemoveItem(IN msgid INT)
BEGIN
    DELETE m FROM customShopMsg m WHERE m.Msgid = msgid;
END//

-- Customer answers shop message msgid (customShopMsg): goes to that shop.
CREATE OR REPLACE PROCEDURE shopping_coustemsendMsgtoshoper(IN customerid INT, IN msg VARCHAR(500), IN msgid INT)
BEGIN
    INSERT INTO shopMsg (shopid, userid, msg, msgtime)
    SELECT m.shopid, customerid, msg, NOW() FROM customShopMsg m WHERE m.Msgid = msgid;
END//

-- =====================================================================
-- Messages: customer <-> customer, purchase requests (qiugou)
-- =====================================================================

CREATE OR REPLACE PROCEDURE Lannorio_custemsendqiugouMsg(IN userid INT, IN title VARCHAR(25), IN context VARCHAR(500), IN inkind VARCHAR(15))
BEGIN
    INSERT INTO qiugouMsg (userid, title, context, inkind, msgtime)
    VALUES (userid, IFNULL(title, ''), IFNULL(context, ''), IFNULL(inkind, ''), NOW());
END//

-- Purchase requests of a kind (kind as the page passes it).
CREATE OR REPLACE PROCEDURE Lannorio_getquigouMsg(IN inkind VARCHAR(15))
BEGIN
    SELECT q.msgid, q.title, q.context, q.msgtime, q.userid, u.UserName
      FROM qiugouMsg q LEFT JOIN Users u ON u.UserID = q.userid
     WHERE q.inkind = inkind
     ORDER BY q.msgid DESC
     LIMIT 20;
END//

-- One purchase request (the parameter named userid is the msgid).
CREATE OR REPLACE PROCEDURE lannorio_getcustemMsgdetails(IN userid INT, OUT title VARCHAR(50), OUT context VARCHAR(500), OUT time DATETIME)
BEGIN
    SET title = NULL, context = NULL, time = NULL;
    SELECT q.title, q.context, q.msgtime INTO title, context, time
      FROM qiugouMsg q WHERE q.msgid = userid;
END//

-- Customer userid answers purchase request msgid: goes to its poster.
CREATE OR REPLACE PROCEDURE Lannorio_customsendtocustom(IN userid INT, IN context VARCHAR(500), IN msgid INT)
BEGIN
    INSERT INTO customCustomMsg (fromuserid, touserid, title, msg, msgtime)
    SELECT userid, q.userid, q.title, context, NOW() FROM qiugouMsg q WHERE q.msgid = msgid;
END//

-- Customer customerid answers customer message msgid: goes to its sender.
CREATE OR REPLACE PROCEDURE shopping_customersendtocustomer(IN customerid INT, IN msg VARCHAR(500), IN msgid INT)
BEGIN
    INSERT INTO customCustomMsg (fromuserid, touserid, title, msg, msgtime)
    SELECT customerid, m.fromuserid, m.title, msg, NOW() FROM customCustomMsg m WHERE m.Msgid = msgid;
END//

-- Other customers' messages to the customer (labels Msgid2).
CREATE OR REPLACE PROCEDURE shopping_customgetcustommsg(IN customid INT)
BEGIN
    SELECT m.Msgid, m.fromuserid, u.UserName, u.Name, m.title, m.msg, m.msgtime
      FROM customCustomMsg m LEFT JOIN Users u ON u.UserID = m.fromuserid
     WHERE m.touserid = customid
     ORDER BY m.Msgid DESC;
END//

CREATE OR REPLACE PROCEDURE shopping_customgetMsg2(IN msgid INT, OUT msg VARCHAR(500))
BEGIN
    SET msg = NULL;
    SELECT m.msg INTO msg FROM customCustomMsg m WHERE m.Msgid = msgid;
END//

CREATE OR REPLACE PROCEDURE shopping_customMsgRemoveItem2(IN msgid INT)
BEGIN
    DELETE m FROM customCustomMsg m WHERE m.Msgid = msgid;
END//

-- =====================================================================
-- Messages: shop owner -> admin
-- =====================================================================

CREATE OR REPLACE PROCEDURE ManageShop_sendMsgtoAdmin(IN shopuser VARCHAR(30), IN msg VARCHAR(500))
BEGIN
    INSERT INTO adminMsg (shopername, msgdetail, msgtime) VALUES (shopuser, msg, NOW());
END//

-- All messages to the admin (label Msgid).
CREATE OR REPLACE PROCEDURE admin_Admingetmsg()
BEGIN
    SELECT m.Msgid, m.shopername, s.shopname, m.msgdetail, m.msgtime
      FROM adminMsg m LEFT JOIN shop s ON s.username = m.shopername
     ORDER BY m.Msgid DESC;
END//

CREATE OR REPLACE PROCEDURE admin_AdmingetMsg2(IN msgID INT, OUT msgdetail VARCHAR(500), OUT shopername VARCHAR(20))
BEGIN
    SET msgdetail = NULL, shopername = NULL;
    SELECT m.msgdetail, m.shopername INTO msgdetail, shopername FROM adminMsg m WHERE m.Msgid = msgID;
END//

CREATE OR REPLACE PROCEDURE admin_AdminMsgRemoveItem(IN msgid INT)
BEGIN
    DELETE m FROM adminMsg m WHERE m.Msgid = msgid;
END//

-- Deletes messages whose sender or addressee no longer exists.
CREATE OR REPLACE PROCEDURE admin_deletedirtyMsg()
BEGIN
    DELETE m FROM shopMsg m
     WHERE NOT EXISTS (SELECT 1 FROM shop s WHERE s.id = m.shopid)
        OR NOT EXISTS (SELECT 1 FROM Users u WHERE u.UserID = m.userid);
    DELETE m FROM customShopMsg m
     WHERE NOT EXISTS (SELECT 1 FROM shop s WHERE s.id = m.shopid)
        OR NOT EXISTS (SELECT 1 FROM Users u WHERE u.UserID = m.userid);
    DELETE m FROM customCustomMsg m
     WHERE NOT EXISTS (SELECT 1 FROM Users u WHERE u.UserID = m.fromuserid)
        OR NOT EXISTS (SELECT 1 FROM Users u WHERE u.UserID = m.touserid);
    DELETE q FROM qiugouMsg q
     WHERE NOT EXISTS (SELECT 1 FROM Users u WHERE u.UserID = q.userid);
    DELETE m FROM adminMsg m
     WHERE NOT EXISTS (SELECT 1 FROM shop s WHERE s.username = m.shopername);
END//

-- =====================================================================
-- Admin: shops
-- =====================================================================

CREATE OR REPLACE PROCEDURE Admin_admingetshopuserdetails2(
    IN userid INT, OUT contractpeople VARCHAR(10), OUT email VARCHAR(30), OUT iftry VARCHAR(15),
    OUT sheng VARCHAR(10), OUT shopname VARCHAR(30), OUT telephone CHAR(20), OUT thedate DATETIME)
BEGIN
    SET contractpeople = NULL, email = NULL, iftry = NULL, sheng = NULL,
        shopname = NULL, telephone = NULL, thedate = NULL;
    SELECT s.contractpeople, s.email, s.iftry, s.sheng, s.shopname, s.telephone, s.thedate
      INTO contractpeople, email, iftry, sheng, shopname, telephone, thedate
      FROM shop s WHERE s.id = userid;
END//

-- Last step of deleting shop <userid> (deleteshop.aspx): returns its
-- advert and company picture file names and deletes the shop (with any
-- products still left).
CREATE OR REPLACE PROCEDURE Admin_Admingetshopuserdetails(IN userid INT, OUT shopAdimg VARCHAR(25), OUT shopimg VARCHAR(50))
BEGIN
    SET shopAdimg = '', shopimg = '';
    SELECT IFNULL(s.shopAdimg, ''), IFNULL(s.shopimg, '') INTO shopAdimg, shopimg
      FROM shop s WHERE s.id = userid;
    DELETE c FROM ShoppingCart c JOIN product p ON p.productid = c.GoodsID WHERE p.shopid = userid;
    DELETE p FROM product p WHERE p.shopid = userid;
    DELETE s FROM shop s WHERE s.id = userid;
END//

CREATE OR REPLACE PROCEDURE admin_getshopproductnum(IN shopid INT, OUT num INT)
BEGIN
    SELECT COUNT(*) INTO num FROM product p WHERE p.shopid = shopid;
END//

-- Deletes one product of the shop; returns its picture ('' when none left).
CREATE OR REPLACE PROCEDURE admin_admindeletegoods2(IN shopid INT, OUT producturl VARCHAR(30))
BEGIN
    DECLARE v_pid INT DEFAULT NULL;
    DECLARE v_img VARCHAR(100) DEFAULT '';
    SELECT p.productid, p.imgUrl INTO v_pid, v_img
      FROM product p WHERE p.shopid = shopid ORDER BY p.productid LIMIT 1;
    IF v_pid IS NOT NULL THEN
        DELETE c FROM ShoppingCart c WHERE c.GoodsID = v_pid;
        DELETE p FROM product p WHERE p.productid = v_pid;
    END IF;
    SET producturl = IFNULL(v_img, '');
END//

-- Deletes one product; returns its picture.
CREATE OR REPLACE PROCEDURE admin_admindeletegoods(IN goodid INT, OUT imgurl VARCHAR(30))
BEGIN
    SET imgurl = '';
    SELECT p.imgUrl INTO imgurl FROM product p WHERE p.productid = goodid;
    DELETE c FROM ShoppingCart c WHERE c.GoodsID = goodid;
    DELETE p FROM product p WHERE p.productid = goodid;
END//

-- The shop (owner) selling a product.
CREATE OR REPLACE PROCEDURE admin_getshoperlist(IN productid INT)
BEGIN
    SELECT s.id, s.username, s.shopname, s.shopkind, s.contractpeople, s.telephone,
           s.email, s.sheng, s.iftry, s.thedate
      FROM product p JOIN shop s ON s.id = p.shopid
     WHERE p.productid = productid;
END//

-- Clears the shop's special-offer slogan.
CREATE OR REPLACE PROCEDURE admin_deletespecialAd(IN shopid INT)
BEGIN
    UPDATE shop s SET s.specialadtitle = NULL WHERE s.id = shopid;
END//

-- =====================================================================
-- Generic pager (costemuserMag, Adminnopayshop)
--   SELECT <a_TableList> FROM <a_TableName> <a_SelectWhere> <a_SelectOrder>
--   LIMIT size OFFSET (page-1)*size;  RecordCount = rows matching.
-- The where text may be T-SQL: getdate() -> now(),
-- DATEDIFF(day, a, getdate()) -> DATEDIFF(now(), a).
-- =====================================================================

CREATE OR REPLACE PROCEDURE up_GetTopicList(
    IN a_TableList VARCHAR(200), IN a_TableName VARCHAR(30), IN a_SelectWhere VARCHAR(500),
    IN a_SelectOrderId VARCHAR(20), IN a_SelectOrder VARCHAR(50),
    IN a_intPageNo INT, IN a_intPageSize INT, OUT RecordCount INT)
BEGIN
    DECLARE v_where TEXT DEFAULT IFNULL(a_SelectWhere, '');
    SET v_where = REGEXP_REPLACE(v_where, '(?i)getdate\\s*\\(\\s*\\)', 'now()');
    SET v_where = REGEXP_REPLACE(v_where,
        '(?i)datediff\\s*\\(\\s*day\\s*,\\s*([^,]+?)\\s*,\\s*(now\\(\\))\\s*\\)',
        'DATEDIFF(\\2, \\1)');

    SET @utl_sql = CONCAT('SELECT COUNT(*) INTO @utl_cnt FROM ', a_TableName, ' ', v_where);
    PREPARE utl_stmt FROM @utl_sql;
    EXECUTE utl_stmt;
    DEALLOCATE PREPARE utl_stmt;
    SET RecordCount = @utl_cnt;

    SET @utl_sql = CONCAT('SELECT ', a_TableList, ' FROM ', a_TableName, ' ', v_where, ' ', a_SelectOrder,
                          ' LIMIT ', a_intPageSize, ' OFFSET ', (a_intPageNo - 1) * a_intPageSize);
    PREPARE utl_stmt FROM @utl_sql;
    EXECUTE utl_stmt;
    DEALLOCATE PREPARE utl_stmt;
END//

DELIMITER ;
