/* 給管鳥（QKAN）データベースの代替（スタブ）：共通部分。
   本物の給管鳥のテーブルのうち、このプログラムのSQLが読む表と列だけを作り、架空のデータを入れる。
   Ver.8 と Ver.7 の両方のデータベースで、この後に qkan8.sql または qkan7.sql を実行する。 */

CREATE TABLE patient (
    patient_id INTEGER NOT NULL PRIMARY KEY,
    patient_code VARCHAR(15),
    patient_family_name VARCHAR(30),
    patient_first_name VARCHAR(30),
    patient_family_kana VARCHAR(30),
    patient_first_kana VARCHAR(30),
    patient_sex INTEGER,
    patient_birthday DATE,
    show_flag INTEGER,
    delete_flag INTEGER);

CREATE TABLE provider (
    provider_id VARCHAR(10) NOT NULL PRIMARY KEY,
    provider_name VARCHAR(100),
    provider_jijigyousho_type VARCHAR(1),
    delete_flag INTEGER);

CREATE TABLE claim (
    claim_id INTEGER NOT NULL PRIMARY KEY,
    patient_id INTEGER NOT NULL,
    provider_id VARCHAR(10),
    target_date DATE,
    claim_date DATE);

CREATE TABLE claim_patient_detail (
    claim_id INTEGER NOT NULL PRIMARY KEY,
    self_pay_no1 INTEGER, self_pay_no2 INTEGER, self_pay_no3 INTEGER,
    other_pay_no1 INTEGER, other_pay_no2 INTEGER, other_pay_no3 INTEGER, other_pay_no4 INTEGER, other_pay_no5 INTEGER);

/* 請求明細の項目値。表名の年は請求年月の年度（4月始まり）。令和8年度 = 2026年4月～2027年3月請求分 */
CREATE TABLE claim_detail_text_2026 (
    claim_id INTEGER NOT NULL,
    system_bind_path INTEGER NOT NULL,
    detail_value VARCHAR(20));

COMMIT;

INSERT INTO patient VALUES (1, 'P001', '山田', '太郎', 'やまだ', 'たろう', 1, '1940-05-10', 1, 0);
INSERT INTO patient VALUES (2, 'P002', '佐藤', '花子', 'さとう', 'はなこ', 2, '1935-11-03', 1, 0);
INSERT INTO patient VALUES (3, 'P003', '鈴木', '一郎', 'すずき', 'いちろう', 1, '1950-01-20', 1, 0);
INSERT INTO patient VALUES (4, 'P004', '高橋', '和子', 'たかはし', 'かずこ', 2, '1945-07-07', 1, 0);
/* 非表示の利用者（残高があれば一覧に出る） */
INSERT INTO patient VALUES (5, 'P005', '田中', '次郎', 'たなか', 'じろう', 1, '1938-02-14', 0, 0);
/* 削除済みの利用者（一覧に出ない） */
INSERT INTO patient VALUES (6, 'P006', '伊藤', '三郎', 'いとう', 'さぶろう', 1, '1942-09-30', 1, 1);

/* provider_jijigyousho_type '1' が自事業所 */
INSERT INTO provider VALUES ('1310000001', 'さくら訪問介護', '1', 0);
INSERT INTO provider VALUES ('1310000002', 'ひまわりデイサービス', '2', 0);

COMMIT;
