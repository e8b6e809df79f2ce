-- The till's local database (the template LocalBackupModel.MDB that the till copies to <用户编号>.MDB):
-- every table and column the code reads and writes locally. The build makes the file from this text
-- (stubs/OleDb/make_mdb.py). Money and quantities are DECIMAL, sequence numbers INT, dates DATETIME,
-- everything else TEXT.
-- ClassBackup.DownloadTable copies the server's rows into a table column by column in order, so a
-- downloaded table's columns stand in the order the server answers them (用户编号 first).
-- 本地参数 starts empty: the till stamps ('本地数据库版本', <version>) right after copying the template.

CREATE TABLE 本地参数 (参数名称 TEXT, 参数值 TEXT);

-- Downloaded from the server.
CREATE TABLE 用户基本信息 (用户编号 TEXT, 用户名称 TEXT, 用户类型 TEXT, 连锁类型 TEXT, 电话 TEXT, 地址 TEXT);

CREATE TABLE 系统参数信息 (用户编号 TEXT, 参数名称 TEXT, 参数值 TEXT);

CREATE TABLE 员工基本信息 (用户编号 TEXT, 员工姓名 TEXT, 登录名称 TEXT, 登录密码 TEXT, 岗位 TEXT,
    允许修改单据 TEXT, 允许选择经手人 TEXT, 允许修改票据时间 TEXT, 允许操作其他员工票据 TEXT, 允许查看敏感数据 TEXT,
    是否短信认证 TEXT, 是否在职 TEXT, 性别 TEXT, 生日 DATETIME, 身份证号 TEXT, 住址 TEXT, 电话 TEXT, 备注 TEXT,
    POS营业员 TEXT, 安全问题 TEXT, 安全问题答案 TEXT);

CREATE TABLE 商品基本信息 (用户编号 TEXT, 商品内码 TEXT, 商品名称 TEXT, 商品编号 TEXT, 商品类别 TEXT, 计量单位 TEXT,
    尺码 TEXT, 颜色 TEXT, 规格 TEXT, 型号 TEXT, 厂商 TEXT, 品牌 TEXT, 条形码 TEXT, 店内码 TEXT, 助记码 TEXT, 销售状态 TEXT,
    零售价 DECIMAL, 最低售价 DECIMAL, 参考进价 DECIMAL, 积分单价 DECIMAL, 积分比率 DECIMAL, 是否积分 TEXT,
    是否为赠品 TEXT, 抵扣积分 DECIMAL, 是否管理序列号 TEXT, 是否称重 TEXT, PLU TEXT, 服务类商品 TEXT, 图片位置 TEXT,
    可拆 TEXT, 主子类别 TEXT, 预警数量 DECIMAL, 是否预警库存数量 TEXT, 是否正在经营 TEXT, 总库存数量 DECIMAL, 说明 TEXT);

CREATE TABLE 商品类别信息 (用户编号 TEXT, 类别编号 TEXT, 商品类别 TEXT, 分类全称 TEXT, 说明 TEXT);

CREATE TABLE 往来单位基本信息 (用户编号 TEXT, 往来单位名称 TEXT, 往来单位简称 TEXT, 往来单位编号 TEXT, 往来单位助记码 TEXT,
    是否为供货商 TEXT, 是否为顾客 TEXT, 是否有资金往来 TEXT, 是否有商品往来 TEXT, 有效 TEXT, 负责人 TEXT, 开户行 TEXT,
    账号 TEXT, 税号 TEXT, 联系电话 TEXT, 传真 TEXT, Email TEXT, 网址 TEXT, 邮政地址 TEXT, 邮政编码 TEXT, 说明 TEXT,
    姓名 TEXT, 性别 TEXT, 入会日期 DATETIME, 身份证号 TEXT, 生日 DATETIME, MSN TEXT, QQ TEXT,
    应付账款初始化余额 DECIMAL, 应收账款初始化余额 DECIMAL, 资金往来初始化余额 DECIMAL, 是否为会员 TEXT);

-- Nothing reads it locally; only the (uncalled) member-level download fills it, with the columns of
-- the server's member levels.
CREATE TABLE 会员等级信息 (用户编号 TEXT, 等级值 INT, 等级名称 TEXT, 积分线 DECIMAL, 积分比例 DECIMAL, 说明 TEXT);

CREATE TABLE 商品会员价格信息 (用户编号 TEXT, 商品内码 TEXT, 商品名称 TEXT, 会员等级 TEXT, 会员价 DECIMAL);

CREATE TABLE POS机基本信息 (用户编号 TEXT, POS机编号 TEXT, 仓库 TEXT, 有效 TEXT, 负责人 TEXT, 打印机型号 TEXT,
    打印机端口 TEXT, 顾显端口 TEXT, 说明 TEXT, H1 TEXT, H2 TEXT, H3 TEXT, H4 TEXT, T1 TEXT, T2 TEXT, 允许赊账 TEXT,
    允许修改零售价 TEXT, 自动打印小票 TEXT, 在线模式 TEXT, 允许显示销售汇总 TEXT, 对应资金账户 TEXT, 不转焦点 TEXT,
    合并数量 TEXT, 低价密码 TEXT, 票据格式 TEXT, 查看消费历史需要密码 TEXT, 消费历史查看密码 TEXT, 进入练习模式需要密码 TEXT,
    练习模式进入密码 TEXT, 打印小数位 TEXT, 允许选择营业员 TEXT, 允许使用客服在线聊 TEXT, 打印小票后走纸 TEXT);

CREATE TABLE POS顾客结算方式 (用户编号 TEXT, 结算方式 TEXT, 收款账户 TEXT, 说明 TEXT);

-- Written by the till; the newest hand-over, daily close and bill of this till also come down from
-- the server (FormPOSMain.SynchronizationID).
CREATE TABLE POS销售单基本信息 (用户编号 TEXT, 销售单编号 TEXT, 销售日期 DATETIME, 业务类型 TEXT, POS机编号 TEXT,
    仓库 TEXT, 顾客 TEXT, 总金额 DECIMAL, 结账状态 TEXT, 免收金额 DECIMAL, 销售收入 DECIMAL, 收款员 TEXT,
    是否已交班 TEXT, 是否已日结账 TEXT, 是否已记账 TEXT, 备注 TEXT, 操作员 TEXT, 获得积分 DECIMAL);

CREATE TABLE POS销售单详细信息 (用户编号 TEXT, 销售单编号 TEXT, 单内序号 INT, 商品内码 TEXT, 商品名称 TEXT,
    计量单位 TEXT, 零售价 DECIMAL, 销售单价 DECIMAL, 销售数量 DECIMAL, 金额 DECIMAL, 序列号 TEXT, 是否已记账 TEXT,
    商品备注 TEXT);

CREATE TABLE POS销售单付款信息 (用户编号 TEXT, 销售单编号 TEXT, 序号 INT, 结算方式 TEXT, 交易编号 TEXT, 收款账户 TEXT,
    顾客付款 DECIMAL, 找零金额 DECIMAL, 是否已记账 TEXT);

CREATE TABLE POS交班记录 (用户编号 TEXT, POS交班单编号 TEXT, POS机编号 TEXT, 交班日期 DATETIME, 交班收款员 TEXT,
    接班员工 TEXT, 总销售额 DECIMAL, 结账销售额 DECIMAL, 赊账销售额 DECIMAL, 备注 TEXT, 是否已记账 TEXT);

CREATE TABLE POS日结账记录 (用户编号 TEXT, POS日结账单编号 TEXT, POS机编号 TEXT, 日结账日期 DATETIME, 日结账员工 TEXT,
    总销售额 DECIMAL, 结账销售额 DECIMAL, 免收金额 DECIMAL, 赊账销售额 DECIMAL, 收应收款 DECIMAL, 退款额 DECIMAL,
    实收总额 DECIMAL, 备注 TEXT, 是否已记账 TEXT);

-- The saved query the receipt prints from (FormPOSMain.LoadPOSSell): a bill's lines with its header
-- and the user's name, telephone and address.
CREATE VIEW POS销售信息 AS
SELECT b.销售日期, b.POS机编号, b.仓库, b.销售单编号, b.顾客, b.总金额, b.免收金额, b.销售收入, b.收款员,
    d.单内序号, d.商品内码, d.商品名称, d.计量单位, d.零售价, d.销售单价, d.销售数量, d.金额, d.序列号, d.商品备注,
    b.用户编号, u.用户名称, u.电话, u.地址
FROM POS销售单基本信息 b
    INNER JOIN POS销售单详细信息 d ON d.用户编号 = b.用户编号 AND d.销售单编号 = b.销售单编号
    LEFT JOIN 用户基本信息 u ON u.用户编号 = b.用户编号;
