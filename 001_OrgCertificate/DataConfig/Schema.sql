-- zyjgbzsmz.mdb: the tables and columns the program reads and writes (Jet SQL; one statement per ';').

-- 用户
CREATE TABLE JG_SYDW_USER (
  JS_USER_ID TEXT(36) PRIMARY KEY,
  JS_USER_NAME TEXT(32),
  JS_USER_PASSWORD TEXT(64),
  JGSY_CODE TEXT(100)
);

-- 机构（单位）
CREATE TABLE jgsy_common (
  JGSY_CODE TEXT(100) PRIMARY KEY,
  JGSY_PARENT_CODE TEXT(100),
  JGSY_NAME TEXT(200),
  JGSY_TYPE TEXT(2),
  DEP_CODE TEXT(6),
  JGSY_STATES TEXT(2)
);

-- 系统配置
CREATE TABLE sys_configure (
  SCONF_TYPE TEXT(50),
  SCONF_VALUE MEMO,
  SCONF_FLAG TEXT(2)
);
