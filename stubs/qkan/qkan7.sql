/* 給管鳥Ver.7（旧）データベースの代替（スタブ）：請求データと、旧請求入金額管理ツールのテーブル・データ。 */

/* 令和8年11月請求分（旧データベース側で請求した月遅れ分） */
INSERT INTO claim VALUES (701, 4, '1310000002', '2026-09-01', '2026-11-01');
INSERT INTO claim_detail_text_2026 VALUES (701, 701023, '5000');
INSERT INTO claim_patient_detail (claim_id, self_pay_no3) VALUES (701, 700);

/* 旧請求入金額管理ツールのテーブル（入金明細はなく、入金額は残高テーブルだけが持つ） */
CREATE TABLE zandaka (
    claim_date DATE NOT NULL,
    patient_id INTEGER NOT NULL,
    zenzan DECIMAL(12,0),
    seikyu DECIMAL(12,0),
    nyukin DECIMAL(12,0),
    kurikoshi DECIMAL(12,0),
    CONSTRAINT pk_zandaka PRIMARY KEY (claim_date, patient_id));

CREATE TABLE seikyu (
    seikyu_id INTEGER NOT NULL PRIMARY KEY,
    patient_id INTEGER NOT NULL,
    claim_date DATE NOT NULL,
    target_date DATE,
    claim_type INTEGER NOT NULL,
    provider_id VARCHAR(10),
    kingaku NUMERIC(12,0),
    remarks VARCHAR(128));

COMMIT;

INSERT INTO zandaka VALUES ('2026-07-01', 1, 0, 10000, 0, 10000);
INSERT INTO zandaka VALUES ('2026-08-01', 1, 10000, 12000, 10000, 12000);
INSERT INTO zandaka VALUES ('2026-09-01', 1, 12000, 9000, 12000, 9000);
INSERT INTO zandaka VALUES ('2026-08-01', 2, 0, 8000, 0, 8000);
INSERT INTO zandaka VALUES ('2026-09-01', 2, 8000, 7000, 5000, 10000);
INSERT INTO zandaka VALUES ('2026-07-01', 5, 0, 5000, 0, 5000);

INSERT INTO seikyu VALUES (1, 1, '2026-07-01', '2026-06-01', 1, '1310000001', 10000, '令和8年6月提供分');
INSERT INTO seikyu VALUES (2, 1, '2026-08-01', '2026-07-01', 1, '1310000001', 12000, '令和8年7月提供分');
INSERT INTO seikyu VALUES (3, 1, '2026-09-01', '2026-08-01', 1, '1310000001', 7000, '令和8年8月提供分');
INSERT INTO seikyu VALUES (4, 1, '2026-09-01', '2026-08-01', 2, '1310000001', 2000, '令和8年8月自費分');
INSERT INTO seikyu VALUES (5, 2, '2026-08-01', '2026-07-01', 1, '1310000002', 8000, '令和8年7月提供分');
INSERT INTO seikyu VALUES (6, 2, '2026-09-01', '2026-08-01', 1, '1310000002', 7000, '令和8年8月提供分');
INSERT INTO seikyu VALUES (7, 5, '2026-07-01', '2026-06-01', 1, '1310000001', 5000, '令和8年6月提供分');
/* 残高に反映されていない明細（取り込み時の残高の再計算で反映される） */
INSERT INTO seikyu VALUES (8, 5, '2026-07-01', '2026-06-01', 2, '1310000001', 1000, '令和8年6月自費分');

COMMIT;
