/* 給管鳥Ver.8（現行）データベースの代替（スタブ）：請求データ。
   請求入金額管理ツール用のテーブルはここでは作らない（プログラムの設定画面から作成する）。 */

/* 令和8年11月請求分 */
INSERT INTO claim VALUES (101, 1, '1310000001', '2026-10-01', '2026-11-01');
INSERT INTO claim VALUES (102, 2, '1310000001', '2026-10-01', '2026-11-01');
/* 対象月が前月でない（月遅れ）請求 */
INSERT INTO claim VALUES (103, 3, '1310000002', '2026-08-01', '2026-11-01');
/* 令和8年12月請求分 */
INSERT INTO claim VALUES (201, 1, '1310000001', '2026-11-01', '2026-12-01');
INSERT INTO claim VALUES (202, 4, '1310000002', '2026-11-01', '2026-12-01');
/* 過去請求分の取消（マイナスの請求） */
INSERT INTO claim VALUES (203, 2, '1310000001', '2026-09-01', '2026-12-01');

/* サービス提供分の金額（system_bind_path 701017 等）と、合計しない項目（701001） */
INSERT INTO claim_detail_text_2026 VALUES (101, 701017, '8000');
INSERT INTO claim_detail_text_2026 VALUES (101, 701020, '4000');
INSERT INTO claim_detail_text_2026 VALUES (101, 701001, '99999');
INSERT INTO claim_detail_text_2026 VALUES (102, 701017, '8500');
INSERT INTO claim_detail_text_2026 VALUES (103, 801024, '4000');
INSERT INTO claim_detail_text_2026 VALUES (201, 701017, '11000');
INSERT INTO claim_detail_text_2026 VALUES (201, 701026, ' ');
INSERT INTO claim_detail_text_2026 VALUES (202, 801027, '6000');
INSERT INTO claim_detail_text_2026 VALUES (203, 701017, '-3000');

/* 利用者負担（自費）分 */
INSERT INTO claim_patient_detail (claim_id, self_pay_no1, other_pay_no1) VALUES (101, 2000, 1000);
INSERT INTO claim_patient_detail (claim_id, self_pay_no1) VALUES (103, 500);
INSERT INTO claim_patient_detail (claim_id, self_pay_no2) VALUES (201, 2500);
INSERT INTO claim_patient_detail (claim_id, other_pay_no5) VALUES (202, 1000);

COMMIT;
