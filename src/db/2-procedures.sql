-- CWBB procedures (MariaDB, sql_mode MSSQL)
SET sql_mode='MSSQL,NO_BACKSLASH_ESCAPES';
DELIMITER //
-- value of base item b in month m: its month's value, else its fixed value (times hl / 100 when 汇率折合)
CREATE FUNCTION item_value(b INT, m DATE, hl DECIMAL(18,4)) RETURNS DECIMAL(18,2) READS SQL DATA
RETURN ifnull((SELECT BEB04 FROM sb_ASTBEB WHERE BEB02 = b AND BEB03 = m LIMIT 1),
  (SELECT CASE WHEN cFree1 = '1' THEN BEB04 * hl / 100 ELSE BEB04 END FROM sb_ASTBEB WHERE BEB02 = b AND BEB03 IS NULL LIMIT 1))//

CREATE PROCEDURE HD_sp_GetFinanceSetXM(p_Type INT, p_month DATE, p_Report INT)
IF p_Type = 1 THEN
  SELECT BEA01 AS ID, BEA02 AS 项目编号, BEA03 AS 项目名称, BEB04 AS 设置值, BEB80 AS 备注
  FROM sb_ASTBEA LEFT JOIN sb_ASTBEB ON BEB02 = BEA01 AND BEB03 = p_month
  WHERE BEA04 = p_Report AND BEA05 = 1 ORDER BY BEA02;
ELSE
  SELECT BEA01 AS ID, BEA02 AS 项目编号, BEA03 AS 项目名称, BEB04 AS 设置值, BEB80 AS 备注, to_bit(ifnull(cFree1, '0') = '1') AS 汇率折合
  FROM sb_ASTBEA LEFT JOIN sb_ASTBEB ON BEB02 = BEA01 AND BEB03 IS NULL
  WHERE BEA05 = 2 ORDER BY BEA02;
END IF//

CREATE PROCEDURE HD_sp_GetFinanceMonthSetXM(p_month DATE)
SELECT BEA01 AS ID, BEA03 AS 项目名称, BEB04 AS 设置值, BEB80 AS 备注, BEA05 AS 类型
FROM sb_ASTBEA LEFT JOIN sb_ASTBEB ON BEB02 = BEA01 AND BEB03 = p_month
WHERE BEA05 IN (3, 4) ORDER BY BEA05, BEA02//

CREATE PROCEDURE HD_sp_ComputeBE(p_month DATE, p_TimeBegin DATETIME, p_TimeEnd DATETIME, p_type INT, p_hl DECIMAL(18,4))
BEGIN
  REPLACE INTO sb_HL VALUES (p_month, p_hl);
  DELETE FROM sb_ASTBEB WHERE BEB03 = p_month AND BEB02 IN
    (SELECT BEA01 FROM sb_ASTBEA WHERE BEA05 = 4 OR BEA01 IN (SELECT BEB02 FROM sb_ASTBEB WHERE BEB03 IS NULL AND cFree1 = '1'));
  INSERT INTO sb_ASTBEB (BEB02, BEB03, BEB04, cFree1)
  SELECT BEA01, p_month, ifnull((SELECT sum(DFA06) FROM sb_ASTDFA WHERE DFA02 = BEA06 AND DFA03 BETWEEN p_TimeBegin AND p_TimeEnd), 0), '0'
  FROM sb_ASTBEA WHERE BEA05 = 4;
  INSERT INTO sb_ASTBEB (BEB02, BEB03, BEB04, cFree1)
  SELECT BEB02, p_month, BEB04 * p_hl / 100, '0' FROM sb_ASTBEB WHERE BEB03 IS NULL AND cFree1 = '1';
END//

CREATE PROCEDURE HD_sp_GetFinanceData2(p_ReportType INT, p_Month DATE, p_Person VARCHAR(20), p_TimeBegin DATETIME, p_TimeEnd DATETIME, p_hl DECIMAL(18,4), p_ReportID VARCHAR(1000))
BEGIN
  DELETE FROM sb_ASTFBA WHERE FBA06 IN (SELECT ID FROM so_CWRptLog WHERE dMonth = p_Month AND FIND_IN_SET(cFree1, p_ReportID));
  DELETE FROM sb_ASTFBB WHERE FBB07 IN (SELECT ID FROM so_CWRptLog WHERE dMonth = p_Month AND FIND_IN_SET(cFree1, p_ReportID));
  DELETE FROM so_CWRptLog WHERE dMonth = p_Month AND FIND_IN_SET(cFree1, p_ReportID);
  INSERT INTO so_CWRptLog (dMonth, iType, cFree1, iStatus, cPerson)
  SELECT p_Month, p_ReportType, BBA01, 0, p_Person FROM sb_ASTBBA WHERE FIND_IN_SET(BBA01, p_ReportID);
  -- each item sums the base items its subtree takes, per value column
  INSERT INTO sb_ASTFBA (FBA02, FBA03, FBA04, FBA05, FBA06)
  WITH RECURSIVE t (top, sub) AS (SELECT BXA01, BXA01 FROM sb_ASTBXA UNION ALL SELECT top, BXA01 FROM t JOIN sb_ASTBXA ON BXA04 = sub)
  SELECT BXA02, top, BXB03, sum(ifnull(item_value(BXB04, p_Month, p_hl), 0)), ID
  FROM t JOIN sb_ASTBXB ON BXB02 = sub JOIN sb_ASTBXA ON BXA01 = top JOIN so_CWRptLog ON cFree1 = BXA02 AND dMonth = p_Month
  WHERE FIND_IN_SET(BXA02, p_ReportID) GROUP BY BXA02, top, BXB03, ID;
  INSERT INTO sb_ASTFBB (FBB02, FBB03, FBB04, FBB05, FBB06, FBB80, FBB07)
  SELECT DFA02, DFA03, DFA04, DFA05, DFA06, DFA80, ID
  FROM sb_ASTDFA JOIN sb_ASTBEA ON BEA06 = DFA02 JOIN so_CWRptLog ON cFree1 = BEA04 AND dMonth = p_Month
  WHERE FIND_IN_SET(BEA04, p_ReportID) AND DFA03 >= p_TimeBegin AND DFA03 < p_TimeEnd;
END//

-- one column per value column of the report (XMA05, in XMA04 order), or 本月数
CREATE PROCEDURE HD_sp_GetFinanceSumData(p_Report INT, p_Month DATE)
BEGIN
  SET @s = 'SELECT BXA01 AS ID, BXA03 AS 项目编号, BXA04 AS 父项目编号, BXA05 AS 项目名称, BXA06 AS 获取方式'
    || ifnull((SELECT group_concat(', max(CASE WHEN FBA04 = ' || XMA01 || ' THEN FBA05 END) AS [' || XMA05 || ']' ORDER BY XMA04 SEPARATOR '')
      FROM sb_ASTXMA WHERE XMA02 = p_Report AND XMA06 = 0 AND XMA90 = 0 AND XMA91 = 1), ', max(FBA05) AS 本月数')
    || ' FROM sb_ASTBXA LEFT JOIN (sb_ASTFBA JOIN so_CWRptLog ON FBA06 = ID AND dMonth = ?) ON FBA03 = BXA01'
    || ' WHERE BXA02 = ? GROUP BY BXA01 ORDER BY BXA03';
  PREPARE s FROM @s;
  EXECUTE s USING p_Month, p_Report;
  DEALLOCATE PREPARE s;
END//

CREATE PROCEDURE HD_sp_Exparser(p_expr VARCHAR(4000), OUT p_Return DECIMAL(18,2))
BEGIN
  IF p_expr NOT REGEXP '^[-+*/(). 0-9]+$' THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'HD_sp_Exparser: not an arithmetic text';
  END IF;
  SET @s = 'SET @exparser = ' || p_expr;
  PREPARE s FROM @s;
  EXECUTE s;
  DEALLOCATE PREPARE s;
  SET p_Return = @exparser;
END//
DELIMITER ;
